// Stand-in for the Chartboost ad SDK: caching an interstitial records its location and prints it.
using System;

namespace ChartboostSDK {

	public enum CBLocation {
		Default
	}

	public static class CBExternal {
		public static CBLocation? cached;

		public static void cacheInterstitial (CBLocation location) {
			cached = location;
			Console.WriteLine ("interstitial cached at " + location);
		}
	}
}
