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

	public static AdsManagerIxledex Instace {
		get { 
			if (_instance == null) {
				_instance = GameObject.FindObjectOfType<AdsManagerIxledex> ();
				DontDestroyOnLoad (_instance.gameObject);
			}

			return _instance; 
		}
	}

	void Awake ()
	{
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad (this);
		} else if (this != _instance) {
			Destroy (this.gameObject);
		}
	}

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

	public void ShowNativeSmallTopCentre ()
	{
		if (smallnativeTopCentre == null) {
			string nativeAdUnitId = AdInitialization.smallnativeId;
			smallnativeTopCentre = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 80), AdPosition.Top);
			smallnativeTopCentre.LoadAd (new AdRequest.Builder ().Build ());
	}
	}

	public void ShowNativeSmallTopLeft ()
	{
		if (smallnativeTopLeft == null) {
			string nativeAdUnitId = AdInitialization.smallnativeId; 
			smallnativeTopLeft = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 80), AdPosition.TopLeft);
			smallnativeTopLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeSmallTopRight ()
	{
		if (smallnativeTopRight == null) {
			string nativeAdUnitId = AdInitialization.smallnativeId; 
			smallnativeTopRight = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 80), AdPosition.TopRight);
			smallnativeTopRight.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeBottomLeft ()
	{
		if (largenativeBottomLeft == null) {
			string nativeAdUnitId = AdInitialization.largenativeId1; 
			largenativeBottomLeft = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 250), AdPosition.BottomLeft);
			largenativeBottomLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeBottomRight ()
	{
		if (largenativeBottomRight == null) {
			string nativeAdUnitId = AdInitialization.largenativeId2; 

			largenativeBottomRight = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 250), AdPosition.BottomRight);
			largenativeBottomRight.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeTopRight ()
	{
		if (largenativeTopRight == null) {
			string nativeAdUnitId = AdInitialization.largenativeId2; 
			largenativeTopRight = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 250), AdPosition.TopRight);
			largenativeTopRight.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

	public void ShowNativeLargeTopLeft ()
	{
		if (largenativeTopLeft == null) {
			string nativeAdUnitId = AdInitialization.largenativeId1; 

			largenativeTopLeft = new NativeExpressAdView (nativeAdUnitId, new AdSize (280, 250), AdPosition.TopLeft);
			largenativeTopLeft.LoadAd (new AdRequest.Builder ().Build ());
		}
	}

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

	public void ShowInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			LoadInterstitial (AdInitialization.interstitialID);
		} else {
		}
	}

	public void LoadInterstitial (string id)
	{
		string interstitialAdUnitId = id; 

		interstitial = new InterstitialAd (interstitialAdUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
	}

	public void ShowBannerAtTop ()
	{
		string bannerAdUnitId = AdInitialization.bannerId;

		bannerView = new BannerView (bannerAdUnitId, AdSize.Banner, AdPosition.Top);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
		bannerView.Show ();

	}

	public void ShowBannerAtBottom ()
	{
		string bannerAdUnitId = AdInitialization.bannerId;
	
		bannerView = new BannerView (bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);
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
