using UnityEngine;

//Scripts for door lock instances that need the multitool to open along wiht the generic unlocks and specialunlocks
public class NeedsTool : MonoBehaviour {
    /*Checks for the multitool to be enabled as well as the player, then you can you it to open a glass door or vent,
     * check the sprite of the tools on inventory display if you wnat to be sure*/
    private GameObject tool; //tool components

	// Use this for initialization
	void Start () {
        // Tool ownership is read from this object's renderer being enabled, which the pickup
        // scripts turn on.
        tool = GameObject.Find("MultiTool"); //find multitool
	}
	
    // Update is called once per frame
    //No Instructions
	void Update () {
	
	}
    //Check Triggerstay with player
    void OnTriggerStay(Collider target)
    {
        //Is player, and is MultiTool Enabled?
        if (target.gameObject.tag == "Player" && tool.GetComponent<SpriteRenderer>().enabled == true)
        { 
            // Runs only while the player holds the tool; without it the grate cannot be opened.
            OpenGrate(); 
        }

       
    }

    void OpenGrate()
    {
        //Can only be opened when objext is storing a inactive tag then opens the object by making its tag active when "E" key is pressed
        if (this.gameObject.tag == "Inactive" && Input.GetKeyUp(KeyCode.E))
        {
            this.gameObject.tag = "Active";
        }
    }
}
