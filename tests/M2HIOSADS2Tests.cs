/*
 * Runs the example host with a device model, an orientation and optional AdMob and iAd errors,
 * then checks the console lines that the component and the stubs print. Publisher IDs come from
 * text files written under Resources, and no test deletes them.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class M2HIOSADS2Tests
{
	/// <summary>
	/// Kept static so that a test can still read what is printed after Run returns.
	/// </summary>
	static StringWriter output;

	/// <summary>
	/// Creates the folder that Resources.Load reads, sends the console to a fresh writer and runs
	/// Main. The console stays redirected afterwards.
	/// </summary>
	static string Run(params string[] args)
	{
		Directory.CreateDirectory("Resources");
		output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	[Fact]
	public void PublisherId()
	{
		File.WriteAllText("Resources/admobIDIphone.txt", "phone-publisher");
		Assert.Contains("AdMob init phone-publisher", Run("iPhone5,1", "Portrait"));
	}

	[Fact]
	public void PublisherIdBranches()
	{
		File.WriteAllText("Resources/admobIDIpad.txt", "pad-publisher");
		Assert.Contains("AdMob init pad-publisher", Run("iPad3,1", "Portrait"));
		File.WriteAllText("Resources/admobIDIphone.txt", "12345");
		Assert.Matches("(?s)Error in admob publisher ID!!.*AdMob init YOUR_ADMOB_PUBLISHER_ID", Run("iPhone5,1", "Portrait"));
	}

	[Fact]
	public void BannerPlacement()
	{
		Assert.Contains("AdMob createBanner Banner320x50 at 0,430", Run("iPhone5,1", "Portrait"));
	}

	[Fact]
	public void LandscapeBanner()
	{
		Assert.Matches("Banner468x60 at 148,678\\s+AdMob rotateToOrientation LandscapeLeft", Run("iPad3,1", "LandscapeRight"));
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
	}

	[Fact]
	public void SwitchToIAd()
	{
		Assert.Matches("destroyBanner\\s+ShowiADBanner\\s+iAd banner shown", Run("iPhone5,1", "Portrait", "no fill"));
	}

	[Fact]
	public void IAdErrorAndDisabledComponent()
	{
		// The code shows 0 because the stub's iAd Error never sets it.
		Assert.Matches("(?s)iAD error: code=0 descr=no ad.*StartAdmob", Run("iPhone5,1", "Portrait", "no fill", "no ad"));
		// This is raised after OnDisable. Because the text is missing from the output, the handler
		// is expected to be unsubscribed by then.
		AdMobManager.adViewFailedToReceiveAd("late");
		Assert.DoesNotContain("late", output.ToString());
	}
}
