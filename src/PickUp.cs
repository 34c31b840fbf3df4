using UnityEngine;

public class PickUp : MonoBehaviour {
    /*Script Controls the act of picking something up*/
    private GameObject text; //Controls visual effect of text when near a pickup item
    private bool near; //Player stands at this item, so Update listens for the "q" key

	// Use this for initialization
	void Start () {
        // The prompt is found by this object's tag plus "Text", so each pickup tag needs a
        // matching tagged prompt.
        string textName = gameObject.tag;
        textName += "Text";
        text = GameObject.FindGameObjectWithTag(textName); //All of these items already have tags so it is convenient as set.
	}

    // Update is called once per frame
    //Picks up here, as a frame can hold zero or several physics steps
    void Update()
    {
        if (near) CanPickUp();
    }

    /*OnTriggerStay has a player that will pick up an item*/
    void OnTriggerStay(Collider target)
    {
        if (target.gameObject.tag == "Player")
        {
            near = true;
        }
    }

    /*OnTriggetEnter gives visual update of what you have on the slot, and replaces it with the new one*/
    void OnTriggerEnter(Collider target)
    {
        if (target.gameObject.tag == "Player")
        {
            text.GetComponent<GUIText>().enabled = true;
        }
    }

    /*OnTriggerExit will remove the visual text of the item*/
    void OnTriggerExit(Collider target)
    {
        if (target.gameObject.tag == "Player")
        {
            near = false;
            text.GetComponent<GUIText>().enabled = false;
        }
    }

    /*CanPickUp Controlls the visual switch of which item is placed into the players inventory,
     * if the player picks up small items, it can swap stuff, if the player becomes full, it will not work,
     * and this is the time the player can drop an item
     */
    void CanPickUp()
    {
        if (Input.GetKeyUp(KeyCode.Q))
        {
            GameObject currentItem = GameObject.Find("Inventory"); //My Inventory Slot
            GameObject newItem = this.gameObject; //I have this item, responsible for visual
            // The slot's sprite and this item's sprite are swapped, so the held item is left here
            // in the world.
            Sprite current = currentItem.GetComponent<SpriteRenderer>().sprite; //Grabbing current object
            Sprite change = newItem.GetComponent<SpriteRenderer>().sprite; //Grabbing new ovject

            //making it the new object
            currentItem.GetComponent<SpriteRenderer>().sprite = change;
            newItem.GetComponent<SpriteRenderer>().sprite = current;
            // Forces the slot back to 0.1, undoing any scale taken from the swapped item.
            currentItem.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

            // This creates an empty scene object used only to hold a tag; it is destroyed below.
            GameObject temp = new GameObject();
            //Tagging Stuff
            temp.tag = newItem.tag;
            // Tags swap like the sprites; with an empty slot this item becomes "Empty".
            newItem.tag = currentItem.tag;
            currentItem.tag = temp.tag;

            //Getting rid of holder
            if (newItem.tag == "Empty")
            {
                // An "Empty" world item is a blank placeholder, so it is removed instead of left
                // lying around.
                Destroy(newItem);
            }
            Destroy(temp);
            // If the slot held another item, this object stays and takes the prompt of its new tag.
            text.GetComponent<GUIText>().enabled = false;
            text = GameObject.FindGameObjectWithTag(gameObject.tag + "Text");
        }
    }
}
