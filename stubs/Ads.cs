// Stands in for the ad SDKs the scripts call: admob, StartApp, Heyzap and Unity Ads. No ad network
// is reached: each call that would show or remove an ad prints a line saying so. Nothing is fetched
// here, so interstitials and Unity Ads are never ready.
using System;

namespace admob {
	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize ("smart");
		public static readonly AdSize MediumRectangle = new AdSize (300, 250);
		readonly string size;

		AdSize (string size) {
			this.size = size;
		}

		public AdSize (int width, int height) : this (width + "x" + height) {
		}

		public override string ToString () {
			return size;
		}
	}

	public enum AdPosition {
		TOP_CENTER, BOTTOM_CENTER, TOP_LEFT, BOTTOM_LEFT
	}

	public class Admob {
		static readonly Admob instance = new Admob ();

		public static Admob Instance () {
			return instance;
		}

		public void initAdmob (string bannerId, string interstitialId) {
		}

		public void loadInterstitial () {
		}

		public bool isInterstitialReady () {
			return false;
		}

		public void showInterstitial () {
			Console.WriteLine ("admob: interstitial shown");
		}

		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string name) {
			Console.WriteLine ("admob: banner " + name + " shown, " + size + " at " + position);
		}

		public void removeBanner (string name) {
			Console.WriteLine ("admob: banner " + name + " removed");
		}
	}
}

namespace StartApp {
	public static class StartAppWrapper {
		public enum AdMode {
			REWARDED_VIDEO
		}

		public interface VideoListener {
			void onVideoCompleted ();
		}

		static VideoListener listener;
		static AdMode? loaded;

		public static void init () {
		}

		public static void setVideoListener (VideoListener videoListener) {
			listener = videoListener;
		}

		public static void loadAd () {
			loaded = null;
		}

		public static void loadAd (AdMode mode) {
			loaded = mode;
		}

		public static void showSplash () {
			Console.WriteLine ("StartApp: splash ad shown");
		}

		/// <summary>
		/// Shows the ad last loaded; a rewarded video counts as watched to the end.
		/// </summary>
		public static void showAd () {
			bool rewarded = loaded == AdMode.REWARDED_VIDEO;
			Console.WriteLine (rewarded ? "StartApp: rewarded video watched to the end" : "StartApp: ad shown");
			if (rewarded && listener != null)
				listener.onVideoCompleted ();
		}
	}
}

namespace Heyzap {
	public static class HeyzapAds {
		public static void start (string publisherId, int options) {
		}
	}

	public static class HZInterstitialAd {
		public static void fetch () {
		}

		public static bool isAvailable () {
			return false;
		}

		public static void show () {
			Console.WriteLine ("Heyzap: interstitial shown");
		}
	}
}

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Initialize (string gameId) {
		}

		public static bool IsReady () {
			return false;
		}

		public static void Show () {
			Console.WriteLine ("Unity Ads: ad shown");
		}
	}
}
