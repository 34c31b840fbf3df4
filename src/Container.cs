using UnityEngine;


public class Container : MonoBehaviour {
    /*This script controlls the container system,
     * If the player interacts with a container and if he/she recieves a tuna,
     * the tunathat the player has picked up in the steps prior
     * will now replace the contents in the player's inventory slot. */

    /*Open Treasure spawns tuna where player is at, then destroys that Container tag
     declaring that that container has been looted already, then destroys the visual of
     the text prompt for the player

     if N can just destroy the text prompt
     */

    private GameObject player; //Player find
    private GameObject text; //text prompt stuff

	// Use this for initialization
	void Start () {
        // Needs an object tagged "Player" when the scene starts; the tuna is moved to its position
        // later.
        player = GameObject.FindWithTag("Player"); //Get player
        string textName = gameObject.name;
        // Each container has its own prompt named after it plus "Text", so two containers never
        // share a prompt.
        textName += "Text"; //determines container text and not other container texts
        text = GameObject.Find(textName); //find text of container
	}

    // Update is called once per frame
    //No instructions
    void Update()
    {
        
    }

    //OnTriggerStay with player
    void OnTriggerStay(Collider target)
    {
        // The tag check makes looting one-shot: once set to "Inactive" the container never grants
        // again.
        if (gameObject.tag == "Active" && target.gameObject.tag == "Player" && text.GetComponent<GUIText>().enabled == true)
        {
           
            GrantTreasure();
        }
    }

    /*GrantTreasure does above*/
    void GrantTreasure()
    {
        // Finds the first object tagged "Tuna"; with several tuna only one is moved, and with none
        // the Y branch throws.
        GameObject spawnTuna = GameObject.FindGameObjectWithTag("Tuna");

        if (Input.GetKeyUp(KeyCode.Y))
        {
            // The tuna is placed on the player rather than created, so the PickUp trigger on it
            // can fire straight away.
            spawnTuna.transform.position = player.transform.position;
            gameObject.tag = "Inactive"; //Makes Container Inactive
            text.GetComponent<GUIText>().enabled = false; //Removes Text
        }

        else if (Input.GetKeyUp(KeyCode.N))
        {
            text.GetComponent<GUIText>().enabled = false; //Removes Text
        }
    }

    
    void OnGUI()
    {
    }
}
