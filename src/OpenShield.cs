using UnityEngine;

//Use for Shield on ship facing away, open it up revealing a knife underhead, through knife collider it hit the player
//Script for immobile object to open itself
public class OpenShield : MonoBehaviour {

    /*If the instance of this object is has an active tag, it deactivates this object,
      open it  and activate the knife*/
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Polls the tag every frame; another script sets it to "Active" to trigger the opening.
        if (this.gameObject.tag == "Active")
        {
            Open();
        }
	}

    /*Makes the meshRenderer of this object disabled and the makes the knife under the head collider
     * enabled*/
    void Open()
    {
        if (this.gameObject.tag == "Active")
        {
            this.GetComponent<MeshRenderer>().enabled = false; 
            // Needs an object tagged "Knife" with a SphereCollider, or this throws.
            GameObject knife = GameObject.FindWithTag("Knife");
            knife.GetComponent<SphereCollider>().enabled = true;
            // Setting the tag back to "Inactive" stops Open from running again next frame.
            this.gameObject.tag = "Inactive";
        }
    }
}
