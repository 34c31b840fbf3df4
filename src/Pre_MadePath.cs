using UnityEngine;

/// <summary>
/// Empty behaviour whose callbacks do nothing; attaching it changes nothing at runtime.
/// </summary>
public class Pre_MadePath : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
