using UnityEngine;

/// <summary>
/// Empty behaviour with no fields or callbacks; attaching it changes nothing at runtime.
/// </summary>
public class Pre_MadePath : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
