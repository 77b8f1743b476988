// Stand-in for the Heyzap ad SDK: no ad is fetched or shown. Each call prints what it was given
// and keeps the little state that the scripts ask about.
using System;

namespace Heyzap {

	public static class HeyzapAds {
		public static string publisherId;
		public static bool consent;

		public static void Start (string publisherId, int options) {
			HeyzapAds.publisherId = publisherId;
			Console.WriteLine ("ads started: " + publisherId + ", options " + options);
		}

		public static void SetGdprConsent (bool consent) {
			HeyzapAds.consent = consent;
			Console.WriteLine ("ads consent: " + consent);
		}
	}

	/// <summary>
	/// Fetch readies one rewarded ad; Show uses it up; Close, the host's call when the player closes
	/// the ad, tells the display listener "hide".
	/// </summary>
	public static class HZIncentivizedAd {
		public delegate void AdDisplayListener (string state, string tag);

		static bool ready;
		static AdDisplayListener listener;

		public static void SetDisplayListener (AdDisplayListener listener) {
			HZIncentivizedAd.listener = listener;
		}

		public static void Close () {
			Console.WriteLine ("rewarded ad closed");
			if (listener != null) {
				listener ("hide", null);
			}
		}

		public static void Fetch () {
			ready = true;
			Console.WriteLine ("rewarded ad fetched");
		}

		public static bool IsAvailable () {
			return ready;
		}

		public static void Show () {
			ready = false;
			Console.WriteLine ("rewarded ad shown");
		}
	}

	public static class HZInterstitialAd {
		public static void Show () {
			Console.WriteLine ("interstitial ad shown");
		}
	}

	public class HZBannerShowOptions {
		public string Position;
	}

	public static class HZBannerAd {
		public static bool showing;

		public static void ShowWithOptions (HZBannerShowOptions options) {
			showing = true;
			Console.WriteLine ("banner shown at " + options.Position);
		}

		public static void Hide () {
			showing = false;
			Console.WriteLine ("banner hidden");
		}
	}
}
