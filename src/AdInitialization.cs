/*
 * Copies the inspector-set ad unit IDs into static fields on Awake and starts each ad network.
 * AdsManagerIxledex reads those statics when it builds banners, native views and replacement
 * interstitials. The Heyzap, Unity and AppLovin keys go straight to the loaders and are not
 * stored.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Heyzap;
using GoogleMobileAds.Common;
using UnityEngine.Advertisements;




public class AdInitialization : MonoBehaviour
{

	[SerializeField] private string
		HeyzapId;
	[SerializeField] private string
		UnityId;
	[SerializeField] private string
		InterstitialId;
	[SerializeField] private string
		BannerId;
	[SerializeField] private string
		NativeSmallId;
	[SerializeField] private string
		NativeLarge1;
	[SerializeField] private string
		NativeLarge2;	
	[SerializeField] private string
		AppLovinSdkKey;
	public static string bannerId;
	public static string smallnativeId;
	public static string largenativeId1;
	public static string largenativeId2;
	public static string interstitialID;


	void Awake ()
	{
		Time.timeScale = 1;
		interstitialID = InterstitialId;
		bannerId = BannerId;
		smallnativeId = NativeSmallId;
		largenativeId1 = NativeLarge1;
		largenativeId2 = NativeLarge2;

		AdsManagerIxledex.Instace.LoadHeyzap (HeyzapId);
		AdsManagerIxledex.Instace.LoadUnityAd (UnityId);
		// Creates the first AdMob interstitial, which the manager's show methods need before they
		// can call IsLoaded on it.
		AdsManagerIxledex.Instace.LoadInterstitial (InterstitialId);
		AdsManagerIxledex.Instace.LoadAppLovin (AppLovinSdkKey);
		AdsManagerIxledex.Instace.LoadRewardAppLovin ();
	}
}
