using UnityEngine;

using ChartboostSDK;

using UnityEngine.Advertisements;

using GoogleMobileAds.Api;


/// <summary>
/// The constructor is private, so Instance is the only way to get the one shared object, created on
/// first use.
/// </summary>
public class AdsHandler  {
	private static AdsHandler instance;

	public bool FirstTimeFlag;

	private AdsHandler(){}
	public static AdsHandler Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new AdsHandler();
				
			}
			return instance;
		}
	}
	
	// Each network should have there own keys and information. Here i put optional paramerter for Mobile Developer just in case.
	public string lcAdmobBanner;
	public string lcAdmobIntstl;

	public string lcAndroidUnityAds;
	public string lcIosUnityAds;
	public string lcLbAlert;
	public bool lcEnableTestMode;
	
	//New initialization funtion
	public void InitializeAds()
	{

		InitializeChartboost ();
		InitializeAdmobBanner ();
		InitializeAdmobInterstitial ();
		InitializeUnityAds ();
	}

	public void InitializeUnityAds(){
		if (Advertisement.isSupported) {
			
			Advertisement.Initialize (lcAndroidUnityAds);
		}
	}
	public void InitializeChartboost(){
		// The Default location is cached here so ShowChartboost can show that same location later.
		Chartboost.cacheInterstitial (CBLocation.Default);
	}
	public void ShowChartboost(){
		Chartboost.showInterstitial (CBLocation.Default);
	}
	
	
	public bool AdmobAdsFlag = true;
	public void InitializeAdmobBanner()
	{
		
		// VisibleAdmob and HideAdmob use this banner, so they need InitializeAdmobBanner to have
		// run first.
		banner	= new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
		// Create an empty ad request.
		AdRequest request = createAdRequest();
		
		// Load the banner with the request.
		banner.LoadAd(request);
		banner.Show ();
	}
	public void InitializeAdmobInterstitial()
	{
		// The interstitial it replaces is destroyed, so ad objects do not pile up.
		if (interstitial != null)
			interstitial.Destroy();
		interstitial = new InterstitialAd(lcAdmobIntstl);
		AdRequest request = createAdRequest();

		interstitial.LoadAd(request);
	}
	public void ShowAdmobInterstitial (){
		interstitial.Show ();
	}
	private AdRequest createAdRequest(){
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder()
			
			.Build();
		
		return request;
	}
	
	
	//Google Mobile Ad SDK
	private BannerView banner;
	public InterstitialAd interstitial;
	
	public void VisibleAdmob(){
		banner.Show();
	}
	
	public void HideAdmob(){
		banner.Hide ();
	}

	//use to show leadbolt alert ad
	public void ShowLeadboltAlert () {
		AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
		AdController.loadAd(); 
	}

	public void ShowUnityAd () {
		// When no Unity video is ready, an AdMob interstitial is shown instead, so
		// InitializeAdmobInterstitial must have run first or interstitial is still null.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}  else ShowAdmobInterstitial () ;
	}

	public void RateUs () {
		// The store page opens only while the exit dialog is closed, so a tap behind the dialog
		// does not leave the game.
		if (!GameManager.Instance.b_ExitDialogEnable) {
            Application.OpenURL ("market://details?id=com.talriza.superheroes.hair.day");
		}
    }

	public void LoadMoreFun () {
		if (!GameManager.Instance.b_ExitDialogEnable) {
			Application.OpenURL ("market://search?q=pub:TalriZa");
		}
	}
}
