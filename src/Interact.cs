using UnityEngine;


public class Interact : MonoBehaviour {

	/*This script controls the ability to inspect an object to
     *get its name
     */

    private GameObject inventory; //Declarations for name of object, item slot
    private GameObject text;
    private bool near; //Player stands here, so Update listens for the "e" key
    

	// Use this for initialization
	void Start () {
        // The inventory reference is stored but not used by the inspect logic below.
        inventory = GameObject.Find("Inventory"); //Slot 1
        string textName = gameObject.name; //Name of inspect item
        textName += "Text"; //Name of inspect item Text
        text = GameObject.Find(textName); //Finds the Inspect item text
	}

    // Update is called once per frame
    //Inspects here, as a frame can hold zero or several physics steps
    void Update()  { if (near) Inspect(); }

   

    //For Inspect items with player
    void OnTriggerStay(Collider target)
    {
        //Inspects the item
        if (target.gameObject.tag == "Player")
        {
            near = true;
        }
    }

    //For Inspect Items with player
    void OnTriggerExit(Collider target)
    {
        //Removes inspect text
        if (target.gameObject.tag == "Player")
        {
            // Leaving the trigger always hides the text, so it cannot stay on screen after the
            // player walks off.
            near = false;
            text.GetComponent<GUIText>().enabled = false;
        }
    }

    /*Inspects item when pressing the "e" key, removes or adds text to screen*/
    void Inspect()
    {
        if (Input.GetKeyUp(KeyCode.E))
        {
            // E toggles, so pressing it again while standing here hides the text.
            text.GetComponent<GUIText>().enabled = !text.GetComponent<GUIText>().enabled;
        }
    }
}
