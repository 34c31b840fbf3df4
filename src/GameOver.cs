using UnityEngine;

public class GameOver : MonoBehaviour {

	private GameObject text; //Text stuff so it knows what text we are working with, cause its a prompt

    public string level;//Level you want to go to when you win


	// Use this for initialization
	void Start () {
        string textName = gameObject.name;
        textName += "Text";
        // Prompt lookup uses this object's name plus "Text"; it must exist or OnTriggerStay
        // throws.
        text = GameObject.Find(textName); //For Game over prompt
	}
	
	// Update is called once per frame
	void Update () {	}

    //OnTriggerStay, there are two gameovers on the bridge idk why
    void OnTriggerStay(Collider target)
    {
        //Did you hit game over and is the prompt up?
        if (target.gameObject.tag == "Player" && text.GetComponent<GUIText>().enabled == true)
        {
            End();
        }
    }

    //Very End
    void End()
    {
        // Y loads the scene named by the inspector field; an empty or unknown name fails when
        // loading.
        if (Input.GetKeyUp(KeyCode.Y))
        {
            Application.LoadLevel(level);
        }

        else if (Input.GetKeyUp(KeyCode.N))
        {
            // N only hides the prompt; the player has to show it again some other way to answer
            // again.
            text.GetComponent<GUIText>().enabled = false; //Removes Text
        }
    }
}
/*Extra Code for a confirmation window, just loads the game over level*/
