/*
 * Stand-in for the AppLovin SDK. Nothing is fetched: ads load once the SDK is initialized with a
 * non-empty key, a show uses up the load, and each show is a line in the log. As the SDK's
 * messages reach a game, "LOADEDREWARDED" and "HIDDENREWARDED" go to onAppLovinEventReceived of
 * every active behaviour that has one.
 */
using UnityEngine;

public class AppLovin
{
	static string sdkKey = "";
	static bool initialized;
	static bool interstitial;
	static bool rewarded;

	public static void SetSdkKey (string key)
	{
		sdkKey = key;
	}

	public static void InitializeSdk ()
	{
		initialized = !string.IsNullOrEmpty (sdkKey);
	}

	public static void PreloadInterstitial ()
	{
		interstitial = initialized;
	}

	public static bool HasPreloadedInterstitial ()
	{
		return interstitial;
	}

	public static void ShowInterstitial ()
	{
		if (interstitial)
			Engine.Log ("ad shown: AppLovin interstitial " + sdkKey);
		interstitial = false;
	}

	public static void LoadRewardedInterstitial ()
	{
		rewarded = initialized;
		if (rewarded)
			Engine.SendToAll ("onAppLovinEventReceived", "LOADEDREWARDED");
	}

	public static bool IsIncentInterstitialReady ()
	{
		return rewarded;
	}

	public static void ShowRewardedInterstitial ()
	{
		if (!rewarded)
			return;
		Engine.Log ("ad shown: AppLovin rewarded " + sdkKey);
		rewarded = false;
		Engine.SendToAll ("onAppLovinEventReceived", "HIDDENREWARDED");
	}
}
