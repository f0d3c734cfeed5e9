/*
 * Stand-in for the Google Mobile Ads (AdMob) SDK. Nothing is fetched: an ad is loaded when
 * LoadAd is called on a non-empty ad unit id, a show uses up an interstitial's load, and each
 * show (and each view's load and destroy) is a line in the log.
 */
namespace GoogleMobileAds
{
}

namespace GoogleMobileAds.Common
{
}

namespace GoogleMobileAds.Api
{
	using UnityEngine;

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
		public int width;
		public int height;

		public AdSize (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public static AdSize Banner { get { return new AdSize (320, 50); } }
	}

	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	public class BannerView
	{
		protected string kind = "banner";
		string adUnitId;
		AdSize size;
		AdPosition position;
		bool loaded;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = adSize;
			this.position = position;
		}

		void Log (string what)
		{
			Engine.Log ("ad " + what + ": AdMob " + kind + " " + adUnitId + " " + size.width + "x" + size.height + " " + position);
		}

		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
			if (loaded)
				Log ("loaded");
		}

		public void Show ()
		{
			if (loaded)
				Log ("shown");
		}

		public void Destroy ()
		{
			loaded = false;
			Log ("destroyed");
		}
	}

	public class NativeExpressAdView : BannerView
	{
		public NativeExpressAdView (string adUnitId, AdSize adSize, AdPosition position) : base (adUnitId, adSize, position)
		{
			kind = "native";
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (loaded)
				Engine.Log ("ad shown: AdMob interstitial " + adUnitId);
			loaded = false;
		}
	}
}
