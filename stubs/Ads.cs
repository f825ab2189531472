// Stand-in for the ad networks (the ShowAds script with AdMob, Chartboost and Unity Ads behind
// it); it is not them. It shows no ad and uses no network: each call writes one log line naming
// the network.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Engine.Write("ad: Unity Ads");
		}
	}
}

public class ShowAds
{
	public static readonly ShowAds Instance = new ShowAds();

	public void InitializeAdmobInterstitial()
	{
		Engine.Write("ad: AdMob interstitial loaded");
	}

	public void ShowUnityAd()
	{
		UnityEngine.Advertisements.Advertisement.Show();
	}

	public void ShowChartboost()
	{
		Engine.Write("ad: Chartboost");
	}
}
