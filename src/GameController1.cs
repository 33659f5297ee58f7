



/*
 * Runs one race level from the level index held in GameManager. Start shows only that level's
 * object, moves the player to its spawn point, then sets the lap time and target counter. Update
 * declares a win when GameManager's counter reaches 0 and, while timerStart is set, counts the lap
 * time down and declares a loss once it runs out. Win, loss and pause slide a dialog in with
 * iTween, whose completion calls stopgame to freeze time and audio; the button handlers undo that
 * freeze and reload a scene.
 */
using UnityEngine;



public class GameController1 : MonoBehaviour

	{

		/// <summary>
		/// One object per level, indexed by gamelevel; enablelevel reads indexes 0 to 9.
		/// </summary>
		public GameObject[] arraylevel;

		public GameObject[] arraylevelpostion;


	public GameObject rccanvas;

	public GameObject nxtbtn;

	public GameObject player;

	public float timer;

	public float laptime;

	/// <summary>
	/// Lets gamelose fire only once per scene load.
	/// </summary>
	public bool onetime=true;




		// Use this for initialization

		void Start () {

		// Time.timeScale keeps its value across scene loads, and stopgame leaves it at 0.
		Time.timeScale = 1;
		enablelevel (GameManager.Instance.gamelevel);
		placeplayer ();

		timechange ();

		GameManager.Instance.gamewin = false;

		// Levels 6 to 9 get no counter from timechange, so this shows the value carried over.
		GameObject.Find("Timer (1)").GetComponent<tk2dTextMesh>().text		= string.Empty + GameManager.Instance.counter;



		}

	public void enablelevel(int levelnum ){


		for(int i=0; i<10;i++)
		if (i == levelnum) {
			arraylevel [i].SetActive (true);
			} else {
			arraylevel [i].SetActive (false);
			
		}




	}
	

		// Update is called once per frame

		void Update () {


		// Setting counter to 5 right away stops gamewin from running again on the next frame.
		if (GameManager.Instance.counter == 0) {

			gamewin ();

			GameManager.Instance.counter = 5;
				}

				if (GameManager.Instance.timerStart == true) {


												// Example: laptime 60 and 45.3 seconds since load
												// give 14.7, shown as 15.
												timer	=	 laptime-Time.timeSinceLevelLoad;


					GameObject.Find("Timer").GetComponent<tk2dTextMesh>().text		= string.Empty + Mathf.CeilToInt(timer);

										if (timer < 0.1f && onetime == true) {

					Debug.Log("insidet he game over************************************");

					GameObject.Find("Timer").GetComponent<tk2dTextMesh>().text		= string.Empty + 0;

														gamelose ();

														onetime = false;

										}
																 }
			}

	

	/// <summary>
	/// Outside level 5, this unlocks the key for gamelevel + 2 and advances gamelevel, so winning
	/// level 0 clears LEVEL_2_LOCKED and moves to level 1.
	/// </summary>
	public void gamewin(){

		if (GameManager.Instance.gamelevel == 5) {


			nxtbtn.SetActive(false);


		} else {
			PlayerPrefsX.SetBool ("LEVEL_" + (GameManager.Instance.gamelevel + 2) + "_LOCKED", false);

			GameManager.Instance.gamelevel++;
		}

		// After the 1-second slide, iTween calls stopgame on this object.
		iTween.MoveTo (GameObject.Find ("LevelCompleteDialog"),iTween.Hash("x",0f,"time",1.0f,"easeType",iTween.EaseType.spring,"islocal",true,"oncomplete","stopgame","onCompleteTarget",this.gameObject));

		GameManager.Instance.gamewin = true;

		AdsHandler.Instance.ShowUnityAd();






	}


	public void gamelose(){

		iTween.MoveTo (GameObject.Find ("GameOverDialog"), iTween.Hash("x",0f,"time",1.0f,"easeType",iTween.EaseType.spring,"islocal",true,"oncomplete","stopgame","onCompleteTarget",this.gameObject));


		AdsHandler.Instance.ShowChartboost();


     }

	public void gamepause(){

		iTween.MoveTo (GameObject.Find ("PauseDialog"), iTween.Hash("x",0f,"time",1.0f,"easeType",iTween.EaseType.spring,"islocal",true,"oncomplete","stopgame","onCompleteTarget",this.gameObject));
		AdsHandler.Instance.ShowUnityAd();
		
		
	}


	public void stopgame(){

				GameManager.Instance.timerStart = true;

		rccanvas.SetActive (false);

		Time.timeScale = 0;

		AudioListener.pause = true;

		}


	public void resumegame(){

		GameManager.Instance.timerStart = true;

		iTween.MoveTo (GameObject.Find ("PauseDialog"), iTween.Hash("x",10f,"time",1.0f,"easeType",iTween.EaseType.spring,"islocal",true,"oncomplete","" ,"onCompleteTarget",this.gameObject));

		rccanvas.SetActive (true);

		Time.timeScale = 1;

		AudioListener.pause = false;

	}
	
	/// <summary>
	/// Reloading the same scene goes to the next level because gamewin already advanced gamelevel.
	/// </summary>
	private void NextLevelBtnUp()
	{ 
		
		AdsHandler.Instance.InitializeAdmobInterstitial();
		
		
		Application.LoadLevel(Application.loadedLevel);
		
		Time.timeScale = 1;
		
		AudioListener.pause = false;
	}
	private void ReplayBtnUp()
	{
		AdsHandler.Instance.InitializeAdmobInterstitial();
		
		
		Application.LoadLevel(Application.loadedLevel);
		
		Time.timeScale = 1;
		
		AudioListener.pause = false;
		
		
	}
	
	private void MenuBtnUp()
	{
		AdsHandler.Instance.InitializeAdmobInterstitial();
		
		Application.LoadLevel(0);
		
		Time.timeScale = 1;
		
		AudioListener.pause = false;
	}
	
	private void RateBtnUp()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.lornenix.robot.bike.race");

		


		
	}
		
		
		private  void placeplayer()
		{
			
			
			player.transform.position=arraylevelpostion [GameManager.Instance.gamelevel].transform.position;

		player.transform.rotation=arraylevelpostion [GameManager.Instance.gamelevel].transform.rotation;
		}

		/// <summary>
		/// Sets laptime in seconds per level, and the counter target only for levels 0 to 5.
		/// </summary>
		private void timechange()
		{
		

		if (GameManager.Instance.gamelevel == 0) {

			laptime = 80;

			GameManager.Instance.counter = 10;



		} else if (GameManager.Instance.gamelevel == 1) {

			laptime = 60;

			GameManager.Instance.counter = 14;



		} else if (GameManager.Instance.gamelevel == 2) {

			laptime = 60;

			GameManager.Instance.counter = 24;



		} else if (GameManager.Instance.gamelevel == 3) {

			// Runs after placeplayer, so this rotation replaces the spawn rotation.
			player.transform.eulerAngles = new Vector3(0f,-360f,0f);

			GameManager.Instance.counter = 29;

			laptime = 60;



		} else if (GameManager.Instance.gamelevel == 4) {

			player.transform.eulerAngles = new Vector3(0f,-90f,0f);

			GameManager.Instance.counter = 29;
			laptime = 60;



		} else if (GameManager.Instance.gamelevel == 5) {

			laptime = 60;

			GameManager.Instance.counter = 64;



		} else if (GameManager.Instance.gamelevel == 6) {


			laptime = 170;


			}

		else if (GameManager.Instance.gamelevel == 7) {


			laptime = 200;


		}

		else if (GameManager.Instance.gamelevel == 8) {


			laptime = 230;


		}
		else if (GameManager.Instance.gamelevel == 9) {

			
			laptime = 200;
			
			
		}


		}


	
}
