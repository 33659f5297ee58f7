/*
 * Makes this object's tk2dSprite blink from Start onward by setting its colour to opaque white,
 * then fully transparent, for 0.1 seconds each.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

public class BlinkEffect : MonoBehaviour {





	// Use this for initialization

	void Start () {

		StartCoroutine (blinkEffect ());

	}

	

	// Update is called once per frame

	void Update () {

		


	}






	IEnumerator blinkEffect(){

		gameObject.GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);

		yield return new WaitForSeconds (.1f);


		gameObject.GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);

		yield return new WaitForSeconds (.1f);

		// Restarting the coroutine repeats the 0.2-second cycle indefinitely.
		StartCoroutine (blinkEffect ());




	}




}
