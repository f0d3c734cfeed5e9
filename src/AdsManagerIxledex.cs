/*
 * Persistent singleton, reached through Instace, that wraps four ad SDKs. AdInitialization starts
 * the networks and creates the first AdMob interstitial. Menus then call the fallback chains,
 * which check the networks in a fixed order and show the first one that is ready. Native and
 * banner views read their unit IDs from AdInitialization's statics, so they must be requested
 * after its Awake. Each native slot holds at most one view until its Destroy method clears the
 * field.
 */
using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using Heyzap;
using GoogleMobileAds.Common;
using UnityEngine.Advertisements;

public class AdsManagerIxledex : MonoBehaviour
{
	private static AdsManagerIxledex _instance;
	NativeExpressAdView smallnativeTopLeft;
	NativeExpressAdView smallnativeTopRight;
	NativeExpressAdView smallnativeTopCentre;
	NativeExpressAdView largenativeTopLeft;
	NativeExpressAdView largenativeTopRight;
	NativeExpressAdView largenativeBottomLeft;
	NativeExpressAdView largenativeBottomRight;
	BannerView bannerView;
	InterstitialAd interstitial;

	/// <summary>
	/// Finds the scene object on first access, which may come from another script's Awake before
	/// this one's own, and keeps it across scene loads.
	/// </summary>
	public static AdsManagerIxledex Instace {
		get { 
			if (_instance == null) {
				_instance = GameObject.FindObjectOfType<AdsManagerIxledex> ();
				DontDestroyOnLoad (_instance.gameObject);
			}

			return _instance; 
		}
	}

	/// <summary>
	/// Keeps the first instance and destroys the whole GameObject of any later duplicate.
	/// </summary>
	void Awake ()
	{
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad (this);
		} else if (this != _instance) {
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// Order: Unity Ads, then Heyzap, then AppLovin rewarded, then the AdMob interstitial, which
	/// shows nothing if it is not loaded.
	/// </summary>
	public void ShowUnityHeyzapAppLovinAdmob()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			if (HZInterstitialAd.IsAvailable ()) {
				HZInterstitialAd.Show ();
			} else {
				if (AppLovin.IsIncentInterstitialReady ()) {
					ShowRewardAppLovin ();
				} else {
					ShowInterstitial ();
				}
			}
		}
	}

	/// <summary>
	/// Order: Heyzap, then AdMob, then Unity Ads, then AppLovin rewarded. Each step runs only when
	/// every earlier one reports not ready.
	/// </summary>
	public void ShowHeyzapAdmobUnityApplovin()
	{
		if (HZInterstitialAd.IsAvailable ()) {
			HZInterstitialAd.Show ();
		} else {
			if (interstitial.IsLoaded ()) {
				ShowInterstitial ();
			} else {
				if (Advertisement.IsReady ()) {
					Advertisement.Show ();
				} else {
					ShowRewardAppLovin ();
				}
			}
		}
	}


	/// <summary>
	/// Tries Unity Ads first, then the AdMob interstitial, then the AppLovin rewarded ad, which
	/// does nothing if none is loaded. MainMenu uses this chain.
	/// </summary>
	public void ShowUnityAdmobAppLovin ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
			return;
		}
	
		if (interstitial.IsLoaded ()) {
			ShowInterstitial ();
			return;
		}
		ShowRewardAppLovin ();

	}

	public void ShowRewardAppLovin ()
	{
		if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
		} else {
		}
	}

	public void LoadRewardAppLovin ()
	{
		AppLovin.LoadRewardedInterstitial ();
	}

	public void ShowAppLovin ()
	{
		if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial ();
			AppLovin.PreloadInterstitial ();
		} else {
		}
	}

	public void LoadAppLovin (string id)
	{
		AppLovin.SetSdkKey (id);
		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();
	}

	/// <summary>
	/// Matches event strings by substring. On HIDDENREWARDED it loads the next rewarded ad so that
	/// one stays ready.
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

			AppLovin.LoadRewardedInterstitial ();

		
		}
	}

	/// <summary>
	/// The null check makes repeat calls do nothing while the view exists. No separate Show call is
	/// made on the view.
	/// </summary>
	public void ShowNativeSmallTopCentre ()
	{
		if (smallnativeTopCentre == null) {
			smallnativeTopCentre = new NativeExpressAdView (AdInitialization.smallnativeId, new AdSize (280, 80), AdPosition.Top);
			smallnativeTopCentre.LoadAd (new AdRequest.Builder ().Build ());
	}
	}

	public void ShowNativeSmallTopLeft ()
	{
		if (smallnativeTopLeft == null) {
			smallnativeTopLeft = new NativeExpressAdView (AdInitialization.smallnativeId, new AdSize (280, 80), AdPosition.TopLeft);
			smallnativeTopLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeSmallTopRight ()
	{
		if (smallnativeTopRight == null) {
			smallnativeTopRight = new NativeExpressAdView (AdInitialization.smallnativeId, new AdSize (280, 80), AdPosition.TopRight);
			smallnativeTopRight.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	/// <summary>
	/// Large slots pick their ID by side: left positions use largenativeId1 and right positions use
	/// largenativeId2.
	/// </summary>
	public void ShowNativeLargeBottomLeft ()
	{
		if (largenativeBottomLeft == null) {
			largenativeBottomLeft = new NativeExpressAdView (AdInitialization.largenativeId1, new AdSize (280, 250), AdPosition.BottomLeft);
			largenativeBottomLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeBottomRight ()
	{
		if (largenativeBottomRight == null) {
			largenativeBottomRight = new NativeExpressAdView (AdInitialization.largenativeId2, new AdSize (280, 250), AdPosition.BottomRight);
			largenativeBottomRight.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeTopRight ()
	{
		if (largenativeTopRight == null) {
			largenativeTopRight = new NativeExpressAdView (AdInitialization.largenativeId2, new AdSize (280, 250), AdPosition.TopRight);
			largenativeTopRight.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeTopLeft ()
	{
		if (largenativeTopLeft == null) {
			largenativeTopLeft = new NativeExpressAdView (AdInitialization.largenativeId1, new AdSize (280, 250), AdPosition.TopLeft);
			largenativeTopLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	/// <summary>
	/// Call this only after the matching Show method has created the view, because the field is
	/// dereferenced without a null check. Setting the field to null lets that Show method build a
	/// new view.
	/// </summary>
	public void DestroyNativeSmallTopCentre ()
	{
		smallnativeTopCentre.Destroy ();
		smallnativeTopCentre = null;
	}

	public void DestroyNativeSmallTopLeft ()
	{
		smallnativeTopLeft.Destroy ();
		smallnativeTopLeft = null;
	}

	public void DestroyNativeSmallTopRight ()
	{
		smallnativeTopRight.Destroy ();
		smallnativeTopRight = null;
	}

	public void DestroyNativeLargeTopRight ()
	{
		largenativeTopRight.Destroy ();
		largenativeTopRight = null;
	}

	public void DestroyNativeLargeTopLeft ()
	{
		largenativeTopLeft.Destroy ();
		largenativeTopLeft = null;
	}

	public void DestroyNativeLargeBottomRight ()
	{
		largenativeBottomRight.Destroy ();
		largenativeBottomRight = null;
	}

	public void DestroyNativeLargeBottomLeft ()
	{
		largenativeBottomLeft.Destroy ();
		largenativeBottomLeft = null;
	}

	/// <summary>
	/// After showing, requests a replacement from AdInitialization.interstitialID, so a loaded ad
	/// is normally waiting for the next call.
	/// </summary>
	public void ShowInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			LoadInterstitial (AdInitialization.interstitialID);
		} else {
		}
	}

	/// <summary>
	/// Each call replaces the previous InterstitialAd reference with a new request.
	/// </summary>
	public void LoadInterstitial (string id)
	{
		interstitial = new InterstitialAd (id);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	/// <summary>
	/// Each call builds a new BannerView and overwrites the field, so the earlier banner is no
	/// longer referenced here.
	/// </summary>
	public void ShowBannerAtTop ()
	{
		bannerView = new BannerView (AdInitialization.bannerId, AdSize.Banner, AdPosition.Top);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
		bannerView.Show ();

	}

	public void ShowBannerAtBottom ()
	{
		bannerView = new BannerView (AdInitialization.bannerId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
		bannerView.Show ();
	}

	public void LoadHeyzap (string id)
	{
		HeyzapAds.Start (id, HeyzapAds.FLAG_NO_OPTIONS);
	}

	public void ShowHeyzap ()
	{
		HZInterstitialAd.Show ();
	}

	public void LoadUnityAd (string id)
	{
		Advertisement.Initialize (id);
	}

	public void ShowUnityAd ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
}
