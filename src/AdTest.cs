/*
 * Starts each ad network in Start with literal IDs and requests one AdMob banner, one interstitial
 * and one 280x250 native view at the top. Public Show methods then display whichever format is
 * asked for, and the AdMob ones assume Start has already created the matching view. Rewarded
 * AppLovin ads are reloaded only when the HIDDENREWARDED event arrives.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using Heyzap;
using UnityEngine.Advertisements;

public class AdTest : MonoBehaviour
{

	NativeExpressAdView nativeExpressAdView;
	BannerView bannerView;
	InterstitialAd interstitial;

	// Use this for initialization
	void Start ()
	{
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);

		RequestBanner ();
		RequestInterstitial ();

		RequestNativeExpressAdView ();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		AppLovin.SetSdkKey ("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
		AppLovin.LoadRewardedInterstitial ();

	}

	public void ShowRewardAppLovin ()
	{
		if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
		} else {
		}
	}

	public void ShowApplovin ()
	{
		if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial ();
			// Queues the next interstitial right after showing, so a later call can find one
			// preloaded.
			AppLovin.PreloadInterstitial ();
		} else {
		}
	}

	/// <summary>
	/// Matches AppLovin event strings by substring. The reward event is pipe-separated, so for
	/// "REWARDAPPROVEDINFO|10|coins" items[1] parses to 10 and items[2] is "coins". A non-numeric
	/// second field makes double.Parse throw.
	/// </summary>
	void onAppLovinEventReceived (string ev)
	{
		if (ev.Contains ("REWARDAPPROVEDINFO")) {
			string[] items = ev.Split ('|');
			double amount = double.Parse (items [1]);
			string revenueType = items [2];
		
		} else if (ev.Contains ("LOADEDREWARDED")) {

		
		} else if (ev.Contains ("LOADREWARDEDFAILED")) {

		
		} else if (ev.Contains ("HIDDENREWARDED")) {

			// Loads a fresh rewarded ad once the previous one is closed, so ShowRewardAppLovin can
			// find one ready.
			AppLovin.LoadRewardedInterstitial ();

		
		}
	}

	public void ShowUnity ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}

	public void ShowInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		} else {
		
		}
	}

	public void ShowBanner ()
	{
		bannerView.Show ();
	}

	public void ShowNativeAd ()
	{
		nativeExpressAdView.Show ();
	}

	public void ShowHeyzap ()
	{
		HZInterstitialAd.Show ();
	}

	private void RequestNativeExpressAdView ()
	{
		nativeExpressAdView = new NativeExpressAdView ("YOUR_ADMOB_NATIVE_AD_UNIT_ID", new AdSize (280, 250), AdPosition.Top);
		nativeExpressAdView.LoadAd (new AdRequest.Builder ().Build ());
	}

	private void RequestBanner ()
	{
		bannerView = new BannerView ("YOUR_ADMOB_BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Top);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}

	private void RequestInterstitial ()
	{
		interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}
}
