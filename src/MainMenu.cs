using UnityEngine;




public class MainMenu : MonoBehaviour 
{
	
	
	// Use this for initialization
	
	void Start () 
	
	{
		// Ads are set up once a run, so a return to the menu builds no second banner.
		if (!AdsHandler.Instance.FirstTimeFlag) {
			AdsHandler.Instance.FirstTimeFlag = true;
			AdsHandler.Instance.InitializeAds ();
		}
	}
	
	// Update is called once per frame
	
	void Update () 
	
	{

		// GetKey is true every frame the key is held. Quit has no effect in the editor.
		if (Input.GetKey(KeyCode.Escape) && GameManager.Instance.ismenuclickable == false) 
		
		{
		
			Application.Quit();
		
		}


		// Set every frame, so the screen returns to LandscapeLeft if anything changes it.
		Screen.orientation = ScreenOrientation.LandscapeLeft; 

		
	}
	
	private void PlayBtnUp()
	{
		if (GameManager.Instance.ismenuclickable == false) 
		{
		
		Application.LoadLevel(1); 
		
		}
		
	}
	
	private void RateBtnUp()
	
	
	{
		
		if (GameManager.Instance.ismenuclickable == false) 
		{

			Application.OpenURL("https://play.google.com/store/apps/details?id=com.lornenix.kids,school.bike.race");

		
		
		}
		
	}

	private void ExitDiaog()
	{
		GameManager.Instance.ismenuclickable = true;
		iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("y",0.0f ,"time",0.5f,"easeType",iTween.EaseType.spring));
		
	}
	
	private void yesbtn()
	{
		
		Application.Quit();
		
	}

	private void nobtn()
	{
		
		// Menu buttons are re-enabled before the dialog slides away.
		GameManager.Instance.ismenuclickable = false;
		
		iTween.MoveTo(GameObject.Find("ExitDialog"), iTween.Hash("y",13f ,"time",0.5f,"easeType",iTween.EaseType.spring));
		
	}
	
}
