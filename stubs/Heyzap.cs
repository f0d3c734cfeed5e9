/*
 * Stand-in for the Heyzap ads SDK. Nothing is fetched: interstitials are available once the SDK is
 * started with a non-empty publisher id, and each show is a line in the log.
 */
namespace Heyzap
{
	using UnityEngine;

	public class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static string publisherId = "";

		public static void Start (string publisher_id, int options)
		{
			publisherId = publisher_id;
		}
	}

	public class HZInterstitialAd
	{
		public static bool IsAvailable ()
		{
			return !string.IsNullOrEmpty (HeyzapAds.publisherId);
		}

		public static void Show ()
		{
			if (IsAvailable ())
				Engine.Log ("ad shown: Heyzap interstitial " + HeyzapAds.publisherId);
		}
	}
}
