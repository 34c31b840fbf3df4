using UnityEngine;

public class MoveCredits : MonoBehaviour {
    public float Delta; //Just the float set to increment the positions of the text at the creditscene
	// Use this for initialization
	void Start () {
        // Overrides any inspector value at start; 0.1 per frame gives 6 units a second at 60
        // frames.
        Delta = 0.1f; //start the float value
	}
	
	// Update is called once per frame
	void Update () {
        float y;
        Vector3 pos = GetComponent<Transform>().position; //position of the text
        y = pos.y; //Declare text position at y axis
        // Movement is per frame, not per second, so speed depends on frame rate.
        y += Delta; //Add speed value topostion, faster the value the faster it goes

        //Y Based movement
        GetComponent<Transform>().position = new Vector3(GetComponent<Transform>().position.x, y, GetComponent<Transform>().position.z);
	}
}
