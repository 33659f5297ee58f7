/*
 * Drives the level-select screen. Start hides the lock overlay of each level from 2 to 15 whose
 * saved LEVEL_n_LOCKED flag is false, hides the loading panel and requests an AdMob interstitial.
 * loadlevel does nothing for a locked level. For an unlocked one it stores the zero-based level in
 * GameManager and opens build scene 2 behind the loading panel. next and back swap between two
 * pages of level buttons and their arrows.
 */
using UnityEngine;

public class SelectioScript : MonoBehaviour
{
	private int i;
	private bool AllowtoenterScene;
	private GameObject pleaswait;
	public GameObject level1;
	public GameObject level2;

	public GameObject left;
	public GameObject right;
	/// <summary>
	/// Indexed by level number minus one. Start reads elements 1 to 14 only, so the array needs at
	/// least 15 entries, and element 0 keeps whatever state the scene gives it.
	/// </summary>
	public GameObject[] locked;

	string track = "Lock";

	void Start()
	{
		Time.timeScale = 1;
		// GameObject.Find returns only active objects, so the loading panel must be active in the
		// scene until this runs; it is hidden again at the end of Start.
		pleaswait = GameObject.Find ("loading");

	    
		if (!PlayerPrefsX.GetBool ("LEVEL_2_LOCKED")) {
            locked[1].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_3_LOCKED")) {
            locked[2].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_4_LOCKED")) {
            locked[3].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_5_LOCKED")) {
            locked[4].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_6_LOCKED")) {
            locked[5].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_7_LOCKED")) {
            locked[6].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_8_LOCKED")) {
            locked[7].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_9_LOCKED")) {
            locked[8].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_10_LOCKED")) {
            locked[9].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_11_LOCKED")) {
            locked[10].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_12_LOCKED")) {
            locked[11].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_13_LOCKED")) {
            locked[12].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_14_LOCKED")) {
            locked[13].SetActive(false);
        }
		if (!PlayerPrefsX.GetBool ("LEVEL_15_LOCKED")) {
            locked[14].SetActive(false);
        }

		pleaswait.SetActive (false);
		showad ();
	}

	void Update()
	{
	}

	void loadlevel(int pNum)
	{
		// For example, pNum 3 reads LEVEL_3_LOCKED; if that is false, gamelevel becomes 2.
		if (PlayerPrefsX.GetBool ("LEVEL_" + pNum + "_LOCKED")) {
		} else {
			GameManager.Instance.gamelevel = pNum-1;
			pleaswait.SetActive (true);
			load();
		}
	}
	void load()
	{
		pleaswait.SetActive (true);
		Application.LoadLevel (2);
	}

	void showad()
	{
		AdsHandler.Instance.ShowAdmobInterstitial();
	}

	void backbtn(){
		Application.LoadLevel (0);
	}

	public void next(){
		left.SetActive (false);
		right.SetActive (true);
		level2.SetActive (true);
		level1.SetActive (false);
	}

	public void back(){
		left.SetActive (true);
		level1.SetActive (true);
		level2.SetActive (false);
		right.SetActive (false);
	}
}
