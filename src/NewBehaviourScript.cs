using UnityEngine;



public class NewBehaviourScript : MonoBehaviour {

	public GameObject[] target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns every frame toward the target for gamelevel, so target needs one entry per level.
		transform.LookAt (target[GameManager.Instance.gamelevel].transform);
	}
}
