// Stand-ins for the ad SDKs (AdColony, Vungle, Chartboost, MobileCore): nothing is shown; each call
// reports what was asked through the engine's output hook. A video is always ready unless a test
// clears the switch, and a video shown is watched to its end.
using System;
using UnityEngine;

public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool ad_shown);
	public delegate void V4VCResultDelegate(bool success, string name, int amount);
	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;
	/// <summary>Test switch: whether zones have a video.</summary>
	public static bool videos = true;

	public static void Configure(string version, string appId, string[] zones) { Engine.Report("ad: adcolony configured, " + zones.Length + " zones"); }
	public static bool IsVideoAvailable(string zone) { return videos; }

	public static bool ShowVideoAd(string zone)
	{
		Engine.Report("ad: adcolony video " + zone);
		if (OnVideoFinished != null) OnVideoFinished(videos);
		return videos;
	}

	public static bool ShowV4VC(bool popup, string zone)
	{
		Engine.Report("ad: adcolony rewarded video " + zone);
		if (OnV4VCResult != null) OnV4VCResult(videos, "coins", 500);
		return videos;
	}
}

public enum VungleAdOrientation { Portrait, LandscapeLeft, LandscapeRight, AutoRotate }

public static class VungleAndroidManager
{
	public static event Action onAdStartEvent, onAdEndEvent, onCachedAdAvailableEvent;
	public static event Action<double, double> onVideoViewEvent;

	internal static void Played(double length)
	{
		if (onAdStartEvent != null) onAdStartEvent();
		if (onVideoViewEvent != null) onVideoViewEvent(length, length);
		if (onAdEndEvent != null) onAdEndEvent();
	}
}

public static class VungleAndroid
{
	/// <summary>Test switch: whether a video is cached.</summary>
	public static bool ready = true;
	static bool sound = true;

	public static void init(string appId) { }
	public static void setAdOrientation(VungleAdOrientation orientation) { }
	public static void setSoundEnabled(bool enabled) { sound = enabled; }
	public static bool isSoundEnabled() { return sound; }
	public static bool isVideoAvailable() { return ready; }

	public static void playAd(bool incentivized, string user)
	{
		Engine.Report("ad: vungle video for " + user);
		if (ready) VungleAndroidManager.Played(15);
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { Engine.Report("ad: chartboost interstitial cached"); }
		public static void showInterstitial(CBLocation location) { Engine.Report("ad: chartboost interstitial shown"); }
	}
}

namespace UnityAndroid
{
	public class MobilecoreAndroid
	{
		public MobilecoreAndroid(string devHash, int logLevel, GameObject listener, string[] units) { Engine.Report("ad: mobilecore ready"); }
		public void ShowOfferwall() { Engine.Report("ad: mobilecore offerwall shown"); }
		public void ShowStickee() { Engine.Report("ad: mobilecore stickee shown"); }
	}
}
