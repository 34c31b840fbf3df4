using UnityEngine;

public class Reveal : MonoBehaviour {

    //Script that reveals the pilot object
        private GameObject text; //Text Stuff, 

	// Use this for initialization
	void Start () {

        //Computer stations onlt have one station, so no extra need for name finds
        text = GameObject.Find("ComputerStationLargeText");

	}

	// Update is called once per frame
    //No Instructions
	void Update () {

        
	}
    
    /// <summary>
    /// Only Y answers here; there is no N branch, so the prompt stays until the pilot is shown.
    /// </summary>
    void OnTriggerStay(Collider target)
    {   
        //For Computer Station that reveals the pilot character while idle
        if (target.gameObject.tag == "Player") //Must hit Y key
        {
            if(Input.GetKeyUp(KeyCode.Y))
            {
                Show();
            }
        }
    }

    void Show()
    {
        // set the pilot to render
        GameObject pilot = GameObject.Find("Pilot");
        // The pilot is shown only while tagged "Inactive", and the tag is never changed here, so Y
        // can repeat harmlessly.
        if (pilot.gameObject.tag == "Inactive")
        {
            pilot.GetComponent<SpriteRenderer>().enabled = true;
            // Enabling the collider together with the renderer makes the revealed pilot
            // interactive.
            pilot.GetComponent<SphereCollider>().enabled = true;
            text.GetComponent<GUIText>().enabled = false; //Removes Text

        }
    }
}
