using UnityEngine;

public class Interactions : MonoBehaviour {
    /*This is the gold sphere AI behaviorbehavior that show the behavior when you get near it by changign its sprites*/
    
    /*Please add sprites and populate the inspector with two instaces of easch sprites*/
    /*The sprites array will take the sprites and store them, and use tehm as the value changes*/
    public Sprite[] sprites;
    public string ResorceName;

	// Use this for initialization
	void Start () {
        // Without a resource name, the sprites array must be filled in the inspector instead.
        if (ResorceName != string.Empty)
        {
            // The resource folder must hold at least two sprites; index 0 is closed and index 1 is
            // open.
            sprites = Resources.LoadAll<Sprite>(ResorceName);

            GetComponent<SpriteRenderer>().sprite = sprites[0]; //The initialsprite sets it to be closed
        }

        
        
        
	}
    
    // Update is called once per frame
    /*No Need*/
	void Update () {
	
	}


    

    /*This creates a collider in front to look at, and when the player hits that collider it changes it to 
     * open, and when the player leaves that collider its back to closed*/
    void OnTriggerEnter2D(Collider2D Target)
    {
        // These 2D callbacks fire only for 2D colliders, unlike the 3D triggers in the other
        // scripts.
        if (Target.gameObject.tag == "Player")
        {
            //Once Something is in the collider of the gold instance, it changes to blue or open
            GetComponent<SpriteRenderer>().sprite = sprites[1];
            // LoadAssetAtPath works only in the editor; a built game keeps the array sprite.
#if UNITY_EDITOR
            GetComponent<SpriteRenderer>().sprite = Resources.LoadAssetAtPath<Sprite>("Assets/Spirtes/StoneBall.png");
#endif
        }
    }
    
    void OnTriggerExit2D(Collider2D Target)
    {
        if (Target.gameObject.tag == "Player")
        {
            GetComponent<SpriteRenderer>().sprite = sprites[0];
            // As on enter, only the editor loads the sprite by path.
#if UNITY_EDITOR
            GetComponent<SpriteRenderer>().sprite = Resources.LoadAssetAtPath<Sprite>("Assets/Spirtes/GoldBall.png");
#endif
        }
    }
}
