/*
 * Shows one bottom banner ad, alternating between AdMob and iAd. Awake loads the AdMob publisher
 * ID from a text resource chosen by device model, and Start opens an AdMob banner. When AdMob
 * fails to receive an ad, its banner is destroyed and iAd is tried after five seconds; an iAd
 * error in turn restarts AdMob, so the two can keep alternating. adState records which network was
 * started last.
 */
using UnityEngine;
using System.Collections;

public class M2HIOSADS2 : MonoBehaviour
{
	enum AdState
	{
		nothing,
		iAd,
		Admob
	}
	
	AdState adState = AdState.nothing;
	ADBannerView banner;	
	public string publisherId = "YOUR_ADMOB_PUBLISHER_ID";
	
	void Awake()
	{
		LoadAdmobID();
	}
	
	void LoadAdmobID()
	{
		string admobTextAsset = "admobIDIphone";
		
		if( SystemInfo.deviceModel.Contains ("iPad") )
		{
			admobTextAsset = "admobIDIpad";
		}
		
		TextAsset admobAsset = Resources.Load(admobTextAsset, typeof(TextAsset)) as TextAsset;
		// A missing resource, or text of six characters or fewer, leaves publisherId at its
		// inspector value and only logs an error.
		if(admobAsset != null && admobAsset.text.Length >6)
	    {
			publisherId = admobAsset.text;
		}
		else
		{
			Debug.LogError("Error in admob publisher ID!!");
		}
	}
	
	void Start ()
	{		
		StartAdmob();
	}
	
	IEnumerator ShowiADBanner()
	{
		Debug.Log("ShowiADBanner");
		adState = AdState.iAd;
		banner = new ADBannerView();
		banner.autoSize = true;
		banner.autoPosition = ADPosition.Bottom;
		// Polls once per frame until the banner either finishes loading or reports an error.
		while (banner.loaded == false && banner.error == null)
		{
			yield return 0;
		}
		
		if (banner.error == null)
		{
			banner.Show();
		}
		else
		{
			Debug.Log("iAD error: code=" + banner.error.code + " descr=" + banner.error.description + " reson=" + banner.error.reason);
			banner = null;
			StartAdmob();
		}
	}
	
	public bool isLandscape
	{
		get { return (Screen.orientation == ScreenOrientation.LandscapeRight ||
	                      Screen.orientation == ScreenOrientation.LandscapeLeft); }
	}
	
	void StartAdmob()
	{
		Debug.Log(" StartAdmob");
		adState = AdState.Admob;
		
		AdMobBinding.init(publisherId);

		// Any orientation other than LandscapeLeft or LandscapeRight counts as portrait; each
		// device and orientation pair gets its own fixed banner size and offsets.
		if(isLandscape)
		{
			if( SystemInfo.deviceModel.Contains ("iPad") )
			{
				AdMobBinding.createBanner(AdMobBannerType.Banner468x60, 148, 678);
			}
			else
			{
				AdMobBinding.createBanner(AdMobBannerType.Banner320x50, 80, 270);
			}
			
			// The banner and screen are both forced to LandscapeLeft, so a LandscapeRight start
			// ends up flipped.
			AdMobBinding.rotateToOrientation(DeviceOrientation.LandscapeLeft);
			Screen.orientation = ScreenOrientation.LandscapeLeft;
		}
		else
		{
			if( SystemInfo.deviceModel.Contains ("iPad") )
			{
				AdMobBinding.createBanner(AdMobBannerType.Banner468x60, 0, 934);
			}
			else
			{
				AdMobBinding.createBanner(AdMobBannerType.Banner320x50, 0, 430);
			}
		}
		
		
	}
	
	
	void OnEnable()
	{
		// The failure handler drives the switch to iAd, so it only works while this component is
		// enabled.
		AdMobManager.adViewDidReceiveAdEvent += adViewDidReceiveAdEvent;
		AdMobManager.adViewFailedToReceiveAdEvent += adViewFailedToReceiveAdEvent;
	}
	
	void OnDisable()
	{		
		AdMobManager.adViewDidReceiveAdEvent -= adViewDidReceiveAdEvent;
		AdMobManager.adViewFailedToReceiveAdEvent -= adViewFailedToReceiveAdEvent;
	}

	
	void adViewDidReceiveAdEvent()
	{
		Debug.Log("adViewDidReceiveAdEvent");
	}


	void adViewFailedToReceiveAdEvent(string error)
	{
		Debug.Log("adViewFailedToReceiveAdEvent: " + error);
		StartCoroutine(StopAdmobAndStartiAD());
	}
	
	IEnumerator StopAdmobAndStartiAD()
	{
		Debug.Log("StopAdmobAndStartiAD");
		AdMobBinding.destroyBanner();
		yield return new WaitForSeconds(5);
		StartCoroutine(ShowiADBanner());		
	}
}
