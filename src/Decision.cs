using UnityEngine;

public class Decision : MonoBehaviour {
    //This is a behavior of togle buttons that are displayed in prompts, it determins which one
    //it is, then determins if it is enabled then determins the button the player clicks on.
    //Press No to remove prompt display.

    private GameObject text; //Used to remove and add the text to a prompt

	// Use this for initialization
	void Start () {
        // The prompt text object must be named after this object plus "Text", or Find returns null
        // and Decider throws every frame.
        string textName = gameObject.name; //Gets the name of the gameobject
        textName += "Text"; //gets the text box of the prompt
        text = GameObject.Find(textName); //Find the text box of the prompt
	}

    //Constant check for Decion
    void Update()
    {
        Decider();
    }

    /*Decider determines if a prompt is enabled and determines if either
     * the Y key is pressed or N key is pressed in the prompt box.
     * Yes removed the prompt from the player.
     * No just removed the text box from the player.
     */
    void Decider()
    {
        // Keys are ignored unless the prompt is showing, so a hidden prompt cannot be answered.
        if (text.guiText.enabled)
        {
            if (Input.GetKeyDown(KeyCode.Y))
            {
                // Destroy takes effect at the end of the frame, so hiding the text right after
                // still runs.
                Destroy(gameObject);
                text.guiText.enabled = false;
            }

            else if (Input.GetKeyDown(KeyCode.N))
            {
                text.guiText.enabled = false;
            }
        }
    }
}
