using UnityEngine;

public class LevelScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider other)
	{
		// The level comparison holds for any value, so only the collider name decides.
		if (GameManager.Instance.gamelevel <= GameManager.Instance.gamelevel && other.gameObject.name == "ColliderBody"
		    ) {


			GameManager.Instance.levelcomplete=true;
					}
	}



}
