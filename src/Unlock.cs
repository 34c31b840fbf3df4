using UnityEngine;

//Script for generic locks on doors that will respond to the open access object
public class Unlock : MonoBehaviour {

    /*If this instance is identified as being locked, it won't react to the player,
     * but after the access button is pressed, it will unlock */

    /*No instructions*/

	// Use this for initialization
    public GameObject locked; //this instance
    private GameObject text; //This instances prompt
	void Start () {
        // Every lock starts locked, whatever tag it had in the scene.
        locked.gameObject.tag = "Inactive"; //lock

        string textName = gameObject.name;
        textName += "Text";
        text = GameObject.Find(textName); //Find prompt
	}
	
	// Update is called once per frame
    //No Instructions
	void Update () {
	
	}

    //OntriggerStay
    void OnTriggerStay(Collider target)
    {
        //if instance is offline, and you are near it, and the text is up
        if (locked.gameObject.tag == "Inactive" && target.gameObject.tag == "Player" && 
            text.GetComponent<GUIText>().enabled == true)
        {
            //for generic lock
            Open(); 
        }
    }

    /*Open definition, if you press the "y" key button, it unlocks this object by setting its tag
     * else if you press the "n" key button it removes the prompt*/
    void Open()
    {
        // Uses key-down, unlike the key-up checks in SpecialUnlock, so it answers on the press.
        if (Input.GetKeyDown(KeyCode.Y))
        {
            // Setting "Active" also stops this lock from reacting further, since OnTriggerStay
            // requires "Inactive".
            locked.gameObject.tag = "Active";
            text.GetComponent<GUIText>().enabled = false;
        }

        else if (Input.GetKeyDown(KeyCode.N))
        {
            text.GetComponent<GUIText>().enabled = false;
        }
    }
}
