/*
 * Checks the ad manager of the Menu scene and the buttons of the AdTest scene by reading the
 * engine log, where each shown ad leaves a line "ad shown: " followed by network, kind and id.
 * Each test starts a scene with Play.Start, then calls AdsManagerIxledex.Instace directly or
 * presses buttons through Play.Do, and compares the latest such line or counts lines with
 * Play.Logged. The fallback tests expect each chooser to try networks in a fixed order and to pass
 * over a network that has just shown its ad and was then reloaded with an empty string, so each
 * step moves the next call one network down.
 */
using System.Linq;
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests
{
	/// <summary>
	/// Gives the most recent log line starting with "ad shown: "; Last with a predicate throws
	/// InvalidOperationException when no ad has been shown yet.
	/// </summary>
	static string LastShown ()
	{
		return Engine.log.Last (line => line.StartsWith ("ad shown: "));
	}

	[Fact]
	public void TheIdsReachTheNetworks ()
	{
		Play.Start ("Menu");
		// All four readiness checks expect the Menu scene to have preloaded every network by the
		// time Play.Start returns.
		Assert.True (Advertisement.IsReady ());
		Assert.True (HZInterstitialAd.IsAvailable ());
		Assert.True (AppLovin.HasPreloadedInterstitial ());
		Assert.True (AppLovin.IsIncentInterstitialReady ());
		AdsManagerIxledex.Instace.ShowInterstitial ();
		Assert.Equal ("ad shown: AdMob interstitial InterstitialId", LastShown ());
		AdsManagerIxledex.Instace.ShowHeyzap ();
		Assert.Equal ("ad shown: Heyzap interstitial HeyzapId", LastShown ());
	}

	[Fact]
	public void ShowUnityAdmobAppLovinPicksTheFirstReadyNetwork ()
	{
		Play.Start ("Menu");
		AdsManagerIxledex ads = AdsManagerIxledex.Instace;
		ads.ShowUnityAdmobAppLovin ();
		Assert.Equal ("ad shown: Unity Ads video UnityId", LastShown ());
		// Unity Ads has just shown its video and is reloaded with an empty string, so the same
		// call is expected to fall through to AdMob; the next step does the same with AdMob to
		// reach AppLovin.
		ads.LoadUnityAd ("");
		ads.ShowUnityAdmobAppLovin ();
		Assert.Equal ("ad shown: AdMob interstitial InterstitialId", LastShown ());
		ads.LoadInterstitial ("");
		ads.ShowUnityAdmobAppLovin ();
		Assert.Equal ("ad shown: AppLovin rewarded AppLovinSdkKey", LastShown ());
	}

	[Fact]
	public void ShowUnityHeyzapAppLovinAdmobPicksTheFirstReadyNetwork ()
	{
		Play.Start ("Menu");
		AdsManagerIxledex ads = AdsManagerIxledex.Instace;
		ads.ShowUnityHeyzapAppLovinAdmob ();
		Assert.Equal ("ad shown: Unity Ads video UnityId", LastShown ());
		ads.LoadUnityAd ("");
		ads.ShowUnityHeyzapAppLovinAdmob ();
		Assert.Equal ("ad shown: Heyzap interstitial HeyzapId", LastShown ());
		ads.LoadHeyzap ("");
		ads.LoadAppLovin ("");
		ads.ShowUnityHeyzapAppLovinAdmob ();
		// Only the prefix is checked, so the key logged after LoadAppLovin with an empty string is
		// left open. AppLovin had not shown yet and is still picked; the next call passes it over
		// and drops to AdMob.
		Assert.StartsWith ("ad shown: AppLovin rewarded", LastShown ());
		ads.ShowUnityHeyzapAppLovinAdmob ();
		Assert.Equal ("ad shown: AdMob interstitial InterstitialId", LastShown ());
	}

	[Fact]
	public void ShowHeyzapAdmobUnityApplovinPicksTheFirstReadyNetwork ()
	{
		Play.Start ("Menu");
		AdsManagerIxledex ads = AdsManagerIxledex.Instace;
		ads.ShowHeyzapAdmobUnityApplovin ();
		Assert.Equal ("ad shown: Heyzap interstitial HeyzapId", LastShown ());
		ads.LoadHeyzap ("");
		ads.ShowHeyzapAdmobUnityApplovin ();
		Assert.Equal ("ad shown: AdMob interstitial InterstitialId", LastShown ());
		ads.LoadInterstitial ("");
		ads.ShowHeyzapAdmobUnityApplovin ();
		Assert.Equal ("ad shown: Unity Ads video UnityId", LastShown ());
		ads.LoadUnityAd ("");
		ads.ShowHeyzapAdmobUnityApplovin ();
		Assert.Equal ("ad shown: AppLovin rewarded AppLovinSdkKey", LastShown ());
	}

	[Fact]
	public void HiddenRewardedLoadsTheNextRewardedAd ()
	{
		Play.Start ("Menu");
		AdsManagerIxledex.Instace.ShowRewardAppLovin ();
		Assert.Equal ("ad shown: AppLovin rewarded AppLovinSdkKey", LastShown ());
		// The shown rewarded ad is expected to be replaced by a freshly loaded one before
		// ShowRewardAppLovin returns.
		Assert.True (AppLovin.IsIncentInterstitialReady ());
	}

	[Fact]
	public void BannersAtTopAndBottomAndANativeViewOncePerPlace ()
	{
		Play.Start ("Menu");
		Play.Do ("wait 0.1", "press AdsManagerIxledex.ShowBannerAtBottom");
		Assert.Equal ("ad shown: AdMob banner BannerId 320x50 Bottom", LastShown ());
		// Two presses for the same place load one native view. The place loads again only after
		// DestroyNativeLargeTopLeft, which is why the count later reaches two.
		Play.Do ("press AdsManagerIxledex.ShowNativeLargeTopLeft", "press AdsManagerIxledex.ShowNativeLargeTopLeft");
		Assert.Equal (1, Play.Logged ("ad loaded: AdMob native NativeLarge1 280x250 TopLeft"));
		Play.Do ("press AdsManagerIxledex.DestroyNativeLargeTopLeft");
		Assert.Equal (1, Play.Logged ("ad destroyed: AdMob native NativeLarge1 280x250 TopLeft"));
		Play.Do ("press AdsManagerIxledex.ShowNativeLargeTopLeft");
		Assert.Equal (2, Play.Logged ("ad loaded: AdMob native NativeLarge1 280x250 TopLeft"));
	}

	[Fact]
	public void AdTestButtons ()
	{
		Play.Start ("AdTest");
		Play.Do ("press AdTest.ShowBanner", "press AdTest.ShowNativeAd", "press AdTest.ShowUnity", "press AdTest.ShowHeyzap");
		Assert.Equal (1, Play.Logged ("ad shown: AdMob banner YOUR_ADMOB_BANNER_AD_UNIT_ID 320x50 Top"));
		Assert.Equal (1, Play.Logged ("ad shown: AdMob native YOUR_ADMOB_NATIVE_AD_UNIT_ID 280x250 Top"));
		Assert.Equal (1, Play.Logged ("ad shown: Unity Ads video YOUR_UNITY_ADS_GAME_ID"));
		Assert.Equal (1, Play.Logged ("ad shown: Heyzap interstitial YOUR_HEYZAP_PUBLISHER_ID"));
		// Two presses show the interstitial once, so the second press finds none ready.
		Play.Do ("press AdTest.ShowInterstitial", "press AdTest.ShowInterstitial");
		Assert.Equal (1, Play.Logged ("ad shown: AdMob interstitial YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID"));
		// ShowApplovin logs an interstitial and ShowRewardAppLovin a rewarded ad, each exactly
		// once.
		Play.Do ("press AdTest.ShowApplovin", "press AdTest.ShowRewardAppLovin");
		Assert.Equal (1, Play.Logged ("ad shown: AppLovin interstitial YOUR_APPLOVIN_SDK_KEY"));
		Assert.Equal (1, Play.Logged ("ad shown: AppLovin rewarded YOUR_APPLOVIN_SDK_KEY"));
	}
}
