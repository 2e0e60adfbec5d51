// Stand-ins for the ad plug-ins that complete_failed calls (admob, Heyzap, Unity Ads): plain
// replacements written for this project. No ad is ever ready or available; banners shown or
// removed are only logged.
using UnityEngine;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize MediumRectangle = new AdSize();
	}

	public enum AdPosition { BOTTOM_LEFT }

	public class Admob
	{
		static Admob instance;

		public static Admob Instance() => instance ?? (instance = new Admob());

		public void removeBanner(string instanceName) => Debug.Log("banner removed: " + instanceName);
		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) => Debug.Log("banner shown: " + instanceName);
		public bool isInterstitialReady() => false;
		public void showInterstitial() => Debug.Log("no interstitial to show");
		public void loadInterstitial() => Debug.Log("interstitial not loaded: no ad network here");
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static bool IsAvailable() => false;
		public static void fetch() => Debug.Log("interstitial not fetched: no ad network here");
		public static void show() => Debug.Log("no interstitial to show");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady() => false;
		public static void Show() => Debug.Log("no ad to show");
	}
}
