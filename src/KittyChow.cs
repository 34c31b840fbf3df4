using UnityEngine;

public class KittyChow : MonoBehaviour {
/*This script controlls the delivery of kitty chow to the cat, from curiosity it will enable the cat movement script
 * This change the inventory activate so that it removes the object, it will also destroy self*/

    private GameObject kitty; //Just declarations for objects used
    private GameObject theInventory;
    

	// Use this for initialization
	void Start () {
        // Requires one object tagged "Cat" with a SphereCollider; enabling that collider is what
        // wakes the cat.
        kitty = GameObject.FindGameObjectWithTag("Cat"); //Finds cat
        theInventory = GameObject.Find("Inventory"); //Finds Inventory
	}

    // Update is called once per frame
    //No Instructions
    void Update() { }

    //OnTriggerEnter
    void OnTriggerEnter(Collider target)
    {
        //Is memeber of item in Inventory at slot 1 the item in air it is "Tuna"
        if (target.gameObject.tag == "Player" && theInventory.gameObject.tag == "Tuna")
        {
            
                kitty.GetComponent<SphereCollider>().enabled = true; //enable cat
                theInventory.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("None"); //Change Inventory Display
                // Clearing the tag as well as the sprite keeps Drop from spawning a tuna clone
                // afterwards.
                theInventory.gameObject.tag = "Empty"; //Make Inventory slot empty
                // Feeding happens once only because this trigger object is destroyed.
                Destroy(gameObject); //Destroy self

            
        }
    }
}
