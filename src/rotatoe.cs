using UnityEngine;

public class rotatoe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 8 degrees about local x every frame, so spin speed follows the frame rate.
		transform.Rotate (Vector3.right*8);
	}
}
