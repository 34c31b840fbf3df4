using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any key loads the credits, so this belongs only in a scene meant to end on a key press.
		if(Input.anyKey){
            Application.LoadLevel("CreditScene");
        }
	}
}
