using UnityEngine;


public class Drop : MonoBehaviour {

	/*This script controlls the act of
     *dropping a item from an item slot
     */
    
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	    
        //If Spacebar is pressesd and the slot isnt empty
        if (Input.GetKeyUp(KeyCode.Space) && this.gameObject.tag != "Empty")
        {
            //Creates a heavy item that will destroy on impact, that can be picked up
            GameObject clone = (GameObject)Instantiate(this.gameObject);
            clone.name = "Item";
            clone.gameObject.tag = this.gameObject.tag;
            // Removing Drop from the clone stops it from reacting to Space and dropping copies of
            // itself.
            Destroy(clone.GetComponent<Drop>()); //Makes sure this item cant be dropped again, just moved
            clone.AddComponent<PickUp>(); //Adds back pickup script to object
            clone.AddComponent<SphereCollider>();
            clone.GetComponent<SphereCollider>().radius = 1.03f;
            clone.GetComponent<SphereCollider>().isTrigger = true;
            clone.transform.position = GameObject.FindGameObjectWithTag("Player").transform.position;
            clone.transform.rotation = transform.rotation;
            // Adds one unit on each axis, e.g. a 0.1 slot scale becomes 1.1 in the world.
            clone.transform.localScale += new Vector3(1f, 1f, 1f);

            // The sprite is cleared after cloning so the dropped copy keeps the old sprite.
            this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("None");
            this.gameObject.tag = "Empty";
        }

        
	}
}
