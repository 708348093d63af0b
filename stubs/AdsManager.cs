// Stand-in for the game's ad service (banner and interstitials of several networks): no ad is
// shown; each request is logged, and the banner's state is kept.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance = new AdsManager ();
	public bool bannerShown;

	public void showBanner ()
	{
		bannerShown = true;
		Debug.Log ("Ads: banner shown");
	}

	public void hideBanner ()
	{
		bannerShown = false;
		Debug.Log ("Ads: banner hidden");
	}

	public void ShowInterstitail ()
	{
		Debug.Log ("Ads: interstitial");
	}

	public void showHeyzapUnityApplovin ()
	{
		Debug.Log ("Ads: heyzap, else unity, else applovin");
	}

	public void showUnityHeyzapApplovin ()
	{
		Debug.Log ("Ads: unity, else heyzap, else applovin");
	}

	public void ShowAppLovin ()
	{
		Debug.Log ("Ads: applovin");
	}
}
