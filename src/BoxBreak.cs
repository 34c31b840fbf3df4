using UnityEngine;

public class BoxBreak : MonoBehaviour {
    /*If the player passes over a certain box that this scirpt is placed on, it activates     
     * destruction on that object*/

    /*All Instructions are in individual methods*/

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /*OnTriggerStay(Collider target) because player is a trigger for SelfDestruct, thus
     object will destroy themselves*/
    void OnTriggerStay(Collider target)
    {
        // Only the player sets this off; other colliders entering the trigger are ignored.
        if (target.gameObject.tag == "Player")
        {
            SelfDestruct();
        }
    }

    /*SelfDestruct if box is active, box destroys self*/
    void SelfDestruct()
    {
        // Boxes not tagged "Active" survive contact; another script must switch the tag first.
        if (gameObject.tag == "Active")
        {
            Destroy(gameObject);
        }
    }

    
}
