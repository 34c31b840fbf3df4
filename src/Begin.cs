using UnityEngine;

public class Begin : MonoBehaviour {
    /*If any keys pressed on the main menu, the main menu will start
     * the game with the level TBD*/

	// Use this for initialization
	void Start () {
	
	}
	
    /*Constant check to determine if any key is pressed
     On Any Keypressed, the level "TBD" is loaded*/
	void Update () {
        // Any held key triggers this on the first frame, including a key still held from the
        // previous scene.
        if (Input.anyKey)
        {
            Application.LoadLevel("TBD");
        }
	}
}
