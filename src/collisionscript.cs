/*
 * Tracks a vehicle's trigger contacts. Touching objects tagged collide1 and collide2 each adds one
 * to cont, and once both have counted, Update calls gamewin on the GamePlay object's
 * GameController1 and freezes the body, a single time. Overlapping ground shows the effect
 * particles and tyres and hides the original tyre meshes, and leaving ground reverses that.
 * Entering a ring lowers GameManager's counter, shows the new value on the Timer (1) text and
 * destroys the ring.
 */
using UnityEngine;
using System.Collections;

public class collisionscript : MonoBehaviour {
	public bool onetime;
	public bool onetime1;
	public int cont;
	public bool oncetimea;
	public bool oncetimeb;

	public GameObject[] arraypartical;
	public GameObject[] arraytyre;
	public GameObject[] arrayorignaltyre;

	// Use this for initialization
	void Start () {
		onetime = true;
		onetime1 = true;
		oncetimea = true;
		oncetimeb = true;
		cont = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (cont == 2 && oncetimea) {
			Debug.Log ("ent theheeeee e e e e e e  ethe number of countr is"+cont);
			GameObject.Find("GamePlay").GetComponent<GameController1> ().gamewin ();
			// Kinematic bodies are no longer moved by physics, so the vehicle stays where it
			// finished.
			gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			cont = 0;
			oncetimea = false;
		}
	}

	/// <summary>
	/// Runs on every physics step while overlapping, so the onetime flags stop each marker from
	/// counting more than once, while show is simply repeated.
	/// </summary>
	void OnTriggerStay(Collider other){
		if (other.gameObject.tag == "collide1" && onetime) {
			cont++;
			onetime = false;
		} else if (other.gameObject.tag == "collide2" && onetime1) {
			onetime1 = false;
			cont++;
		}

		if (other.gameObject.tag == "ground") {
			show ();
		}
	}
	void OnTriggerExit(Collider other){

		if (other.gameObject.tag == "ground") {
			endshow ();
		}
		if (other.gameObject.tag == "ring") {
		}
	}
	void OnTriggerEnter(Collider other){
		Debug.Log ("ent theheeeee e e e e e e  ethe number of countr is"+other.gameObject.name);
		if (other.gameObject.tag == "ring" && oncetimeb) {
			GameManager.Instance.counter--;
			GameObject.Find ("Timer (1)").GetComponent<tk2dTextMesh> ().text = "" + GameManager.Instance.counter;
			// oncetimeb stays false for 0.1 seconds, so any other ring entered in that window is
			// neither counted nor destroyed.
			StartCoroutine (ringcooldown ());
			Destroy (other.gameObject);
			oncetimeb = false;
		}
	}

	public void show(){
		for(int a= 0;a<arraypartical.Length;a++)
		{
			arraypartical[a].SetActive(true);
		}
		for(int b= 0;b<arraytyre.Length;b++)
		{
			arraytyre[b].SetActive(true);
		}
		for(int c= 0;c<arrayorignaltyre.Length;c++)
		{
			arrayorignaltyre[c].GetComponent< MeshRenderer>().enabled =false;
		}
	}

	public void endshow(){
		for(int a= 0;a<arraypartical.Length;a++)
		{
			arraypartical[a].SetActive(false);
		}
		for(int b= 0;b<arraytyre.Length;b++)
		{
			arraytyre[b].SetActive(false);
		}
		for(int c= 0;c<arrayorignaltyre.Length;c++)
		{
			arrayorignaltyre[c].GetComponent< MeshRenderer>().enabled =true;
		}

	}
	IEnumerator ringcooldown()
	{
		yield return new WaitForSeconds (0.1f);
		oncetimeb = true;
	}
}
