// Stand-ins for the ad SDKs (Chartboost, Unity Ads, Google Mobile Ads and Leadbolt's AdController):
// no network and no ads, one printed line for each ad they cache, load, show or hide. An ad that
// was loaded shows once.
using System;

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: cache interstitial at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: show interstitial at " + location);
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId)
		{
			Console.WriteLine("Unity Ads: load video");
			// Here Initialize makes the video ready at once; real Unity Ads fetches it over the
			// network, so IsReady turns true only later.
			ready = true;
		}

		public static bool IsReady()
		{
			return ready;
		}

		public static void Show()
		{
			Console.WriteLine("Unity Ads: show video");
			ready = false;
		}
	}
}

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		public BannerView(string adUnitId, AdSize size, AdPosition position) {}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob: load banner");
		}

		public void Show()
		{
			Console.WriteLine("AdMob: show banner");
		}

		public void Hide()
		{
			Console.WriteLine("AdMob: hide banner");
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) {}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob: load interstitial");
			loaded = true;
		}

		public void Show()
		{
			if (loaded)
				Console.WriteLine("AdMob: show interstitial");
			loaded = false;
		}

		public void Destroy()
		{
			loaded = false;
		}
	}
}

public static class AdController
{
	public const string TYPE_DISPLAY = "display";

	public static void initAdWithSectionId(string sectionId, string type) {}

	public static void loadAd()
	{
		Console.WriteLine("Leadbolt: load and show alert");
	}
}
