using UnityEngine;

public class Warp : MonoBehaviour {
    /*This Script manages the movement of the player, by going to the vent
    the player can be teloeported to the other vent*/

    /*All of A to B are the same, so are the rest, that means each pair ha their own object but the same script*/

    private GameObject link; //Controlls the destination point of the J

    private GameObject text; //Text diplays if the player is at this game object, and is controlled by the if Statments

    private bool inVent; //Player stands in this active vent, so Update listens for the "e" key

	// Use this for initialization
    //Hardcoded Instructions, so make sure you use the correct names for these elements, so far the correct names are finallized
	void Start () {
        // Vents pair by exact name (A-B, C-D, E-F, G-H); any other name leaves link null, and
        // teleporting would then throw.
        if (this.name == "A")
        {
            link = GameObject.Find("B"); //This Vent swaps to B
        }

        else if (this.name == "B")
        {
            link = GameObject.Find("A"); //This Vent swaps to A
        }

        else if (this.name == "C")
        {
            link = GameObject.Find("D"); //This Vent swaps to D
        }

        else if (this.name == "D")
        {
            link = GameObject.Find("C"); //This Vent swaps to C
        }

        else if (this.name == "E")
        {
            link = GameObject.Find("F"); //This Vent swaps to F
        }

        else if (this.name == "F")
        {
            link = GameObject.Find("E"); //This Vent swaps to E
        }

        else if (this.name == "G")
        {
            link = GameObject.Find("H"); //This Vent swaps to H
        }

        else if (this.name == "H")
        {
            link = GameObject.Find("G"); //This Vent swaps to G
        }

        string textName = gameObject.name; //Grab the current name text
        textName += "Text";
       
        text = GameObject.Find(textName); //Look for its prompt text which is just the name + "Text"
	}

    /*Update listens for the key, as a frame can hold zero or several physics steps*/
	void Update () { if (inVent) Teleport(); }

	//Using OnTriggerStay because player is the only one that can activate the teleport key
    void OnTriggerStay(Collider target)
    {
        // Locked vents stay "Inactive" until something such as NeedsTool switches them to
        // "Active".
        if (this.gameObject.tag == "Active" && target.gameObject.tag == "Player")
        {
            inVent = true;
            // The prompt is shown again on every physics step while the player stays, even right
            // after teleporting.
            text.GetComponent<GUIText>().enabled = true;
        }
    }

    //Player exits vent, then remove the prompt; Remove prompt 'Press e to Teleport"
    void OnTriggerExit(Collider target)
    {
        if (target.gameObject.tag == "Player")
        {
            inVent = false;
            text.GetComponent<GUIText>().enabled = false;
        }
    }

    /*Methods used when activating the vent, if your in the vent and press the "e" key
     * you are then moved to the other vent's transform position, NOTE! one vent is on the left wall, the other is
     * on the RIGHT Wall, so dont try to switch it often, it will cause you to move the z axis instead of y axis, and will
     * send you some where you might go out of bounds*/
    void Teleport()
    {
        // Key-up gives one jump per release; arriving inside the linked vent's trigger means
        // another release jumps back.
        if (Input.GetKeyUp(KeyCode.E))
        {
            GameObject player = GameObject.FindGameObjectWithTag("Player"); //Find player, move the player

            //Teleport
            player.transform.position = new Vector3(link.transform.position.x, 10, link.transform.position.z); 
            //Remove prompt
            text.GetComponent<GUIText>().enabled = false; //Removes Text
        }
    }
}
