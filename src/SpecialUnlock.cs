using UnityEngine;

//Instances of a Locked script that requires tools to unlock the instance
public class SpecialUnlock : MonoBehaviour {
    /*If you have the matching multi tool to the instance, it will allow you to
     * interact with the instance
     */
    private GameObject theInventory; //Contents of item slot 1
    private GameObject text; //Prompt stuff
    public GameObject locked; //Self declaration
    public string key; //String is the rquirements, leads to differnt tools to open that player can collect in game
	
    // Use this for initialization
	void Start () {

        // Start forces the locked object to "Inactive", overriding the tag set in the scene.
        locked.gameObject.tag = "Inactive"; //locks ojectt
        theInventory = GameObject.Find("Inventory"); //Find slot 1
        string textName = gameObject.name;
        textName += "Text";
        text = GameObject.Find(textName); //Finds prmpt

	}
    // Update is called once per frame
    //No Instructions
	void Update () {
	
	}
    //OnTriggerStay is the player passes in front of this specific instance being locked, with player and correct object
    void OnTriggerStay(Collider target)
    {
        //is locked inactive? does it have target of type player and is the prompt enabled? Is the item at the right place?
        if (locked.gameObject.tag == "Inactive" && target.gameObject.tag == "Player" && 
            text.GetComponent<GUIText>().enabled == true && theInventory.gameObject.tag == key)
        {
            //Open
            Open();
        }
    }

    //Opens definition
    void Open()
    {
        if (Input.GetKeyUp(KeyCode.Y))
        {
            // Unlocking uses up the matching item: the slot is cleared to "Empty" with a blank
            // sprite.
            locked.gameObject.tag = "Active";
            text.GetComponent<GUIText>().enabled = false;
            theInventory.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("None"); //removes item
            theInventory.gameObject.tag = "Empty"; //Makes slot empty
        }

        else if (Input.GetKeyUp(KeyCode.N))
        {
            text.GetComponent<GUIText>().enabled = false;
        }
    }
}
