// Stand-in for the AdMob plugin: each call writes what it asks of the plugin, and the host raises its events.
using System;
using UnityEngine;

public enum AdMobBannerType { Banner320x50, Banner468x60 }

public static class AdMobBinding
{
	public static void init(string publisherId) { Console.WriteLine("AdMob init " + publisherId); }
	public static void createBanner(AdMobBannerType type, float x, float y) { Console.WriteLine("AdMob createBanner " + type + " at " + x + "," + y); }
	public static void rotateToOrientation(DeviceOrientation orientation) { Console.WriteLine("AdMob rotateToOrientation " + orientation); }
	public static void destroyBanner() { Console.WriteLine("AdMob destroyBanner"); }
}

public static class AdMobManager
{
	public static event Action adViewDidReceiveAdEvent;
	public static event Action<string> adViewFailedToReceiveAdEvent;
	public static void adViewDidReceiveAd() { adViewDidReceiveAdEvent?.Invoke(); }
	public static void adViewFailedToReceiveAd(string error) { adViewFailedToReceiveAdEvent?.Invoke(error); }
}
