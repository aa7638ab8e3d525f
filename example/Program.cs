// Plays Unity's part for M2HIOSADS2, and the ad networks' answers.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		if (args.Length < 2)
		{
			Console.WriteLine("usage: dotnet run -- <device model> <screen orientation> [AdMob error [iAd error]]");
			return;
		}
		SystemInfo.deviceModel = args[0];
		Screen.orientation = Enum.Parse<ScreenOrientation>(args[1]);
		// A fourth argument becomes the error that every iAd banner reports. With fewer arguments,
		// banners count as loaded.
		ADBannerView.nextError = args.Length < 4 ? null : new ADBannerView.Error { description = args[3] };

		M2HIOSADS2 component = new M2HIOSADS2();
		component.SendMessage("Awake");
		component.SendMessage("OnEnable");
		component.SendMessage("Start");
		// A third argument makes AdMob fail with that text. Otherwise it reports a received ad.
		// Only handlers subscribed during Start or earlier receive it.
		if (args.Length > 2)
		{
			AdMobManager.adViewFailedToReceiveAd(args[2]);
		}
		else
		{
			AdMobManager.adViewDidReceiveAd();
		}
		// Twenty-four steps of 0.25 seconds move the coroutine clock on 6 seconds.
		for (int frame = 0; frame < 24; frame++)
		{
			component.Step(0.25f);
		}
		component.SendMessage("OnDisable");
	}
}
