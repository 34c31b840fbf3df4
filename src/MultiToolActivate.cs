using UnityEngine;

public class MultiToolActivate : MonoBehaviour {
    //Used in the beginning of the game, it if the player passes over this object, the Multitool turns on
    //and display on the players inventory slot.

    /*Destroys self*/

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    /*No instructions*/
	void Update () {
	
	}

    /*OnTriggerStay with player instigates Can Pick Up*/
    void OnTriggerStay(Collider target)
    {
        // OnTriggerStay runs every physics step while the player overlaps, so holding Q is enough
        // to collect.
        if (target.gameObject.tag == "Player")
        {
            CanPickUp();
        }
    }

    /*CanPickUp If Player passes over this, the Multitool locater will activate the multitool object in the
     and destroy self and display the multitool on the players inventory slot*/
    void CanPickUp()
    {
        // GetKey is true on every frame the key is held, unlike the key-up checks used elsewhere.
        if (Input.GetKey("q"))
        {

            // Requires an object named exactly "MultiTool" with a SpriteRenderer; enabling its
            // renderer is what other scripts test for tool ownership.
            GameObject theTool = GameObject.Find("MultiTool"); //Find multitool object
            theTool.GetComponent<SpriteRenderer>().enabled = true; //Enable Multitool display
	        Destroy(gameObject); //Destroy self
        }
    }

}
