using UnityEngine;

public class toolBehave : MonoBehaviour {
    /*This script manages the multitool open interactions when the multi tool is on the floor*/


	// Use this for initialization
	/*Hard coded script, make sure this instance has hte same name*/
	void Start () {
	
	}
	
	// Update is called once per frame
	/*No instructions*/
	void Update () {
	
	}


    /*If the instance where this script is placed touches a player, its collider must be active, then
     * the player goes to the multi tool quickly and makes it visually enabled, then the instance destroy itself since it has
     * no use anymore*/
    void OnTriggerStay(Collider target)
    {
        // The multitool is shown on every contact, but the trigger object is removed only when
        // tagged "Inactive".
        if (target.gameObject.tag == "Player")
        {

            GameObject theTool = GameObject.Find("MultiTool"); //Where multi tool is
            theTool.GetComponent<SpriteRenderer>().enabled = true; //Enable multitool
	        SelfDestruct(); //See Other functions documentation

            
        }
    }

    //Destroy self if its inactive
    void SelfDestruct()
    {
        // With any other tag this object stays and enables the tool again on every contact.
        if (this.gameObject.tag == "Inactive")
        {
            Destroy(gameObject);
        }
    }

    

    
}
