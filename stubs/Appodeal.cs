// Stand-in for the Appodeal ads SDK: no ad network. cache marks ad types loaded at once and calls
// the loaded callback; show plays the ad at once and calls its listener back. Ads stay loaded.
using System;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
	public interface IBannerAdListener
	{
		void onBannerLoaded ();
		void onBannerShown ();
	}

	public interface IInterstitialAdListener
	{
		void onInterstitialLoaded ();
		void onInterstitialShown ();
		void onInterstitialClosed ();
	}

	public interface ISkippableVideoAdListener
	{
		void onSkippableVideoLoaded ();
		void onSkippableVideoShown ();
		void onSkippableVideoFinished ();
		void onSkippableVideoClosed ();
	}

	public interface IRewardedVideoAdListener
	{
		void onRewardedVideoLoaded ();
		void onRewardedVideoShown ();
		void onRewardedVideoFinished (int amount, string name);
		void onRewardedVideoClosed ();
	}
}

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 1, SKIPPABLE_VIDEO = 2, BANNER = 4, BANNER_BOTTOM = 8, BANNER_TOP = 16, REWARDED_VIDEO = 128;
		static int loaded;
		static IBannerAdListener banner;
		static IInterstitialAdListener interstitial;
		static ISkippableVideoAdListener skippable;
		static IRewardedVideoAdListener rewarded;

		/// <summary>
		/// The app key is ignored here, whereas the real SDK uses it to start.
		/// </summary>
		public static void initialize (string appKey, int adTypes) => Console.WriteLine ("[Appodeal] initialize " + adTypes);

		public static void confirm (int adTypes)
		{
		}

		/// <summary>
		/// This has no effect here; in the real SDK it switches to test ads.
		/// </summary>
		public static void setTesting (bool test)
		{
		}

		public static void setBannerCallbacks (IBannerAdListener listener) => banner = listener;

		public static void setInterstitialCallbacks (IInterstitialAdListener listener) => interstitial = listener;

		public static void setSkippableVideoCallbacks (ISkippableVideoAdListener listener) => skippable = listener;

		public static void setRewardedVideoCallbacks (IRewardedVideoAdListener listener) => rewarded = listener;

		public static void cache (int adTypes)
		{
			loaded |= adTypes;
			if ((adTypes & BANNER) != 0) {
				banner?.onBannerLoaded ();
			}
			if ((adTypes & INTERSTITIAL) != 0) {
				interstitial?.onInterstitialLoaded ();
			}
			if ((adTypes & SKIPPABLE_VIDEO) != 0) {
				skippable?.onSkippableVideoLoaded ();
			}
			if ((adTypes & REWARDED_VIDEO) != 0) {
				rewarded?.onRewardedVideoLoaded ();
			}
		}

		public static bool isLoaded (int adType) => (loaded & adType) != 0;

		public static bool show (int adType)
		{
			switch (adType) {
			case BANNER_TOP:
			case BANNER_BOTTOM:
				Console.WriteLine ("[Appodeal] show " + (adType == BANNER_TOP ? "BANNER_TOP" : "BANNER_BOTTOM"));
				banner?.onBannerShown ();
				return true;
			case INTERSTITIAL:
				Console.WriteLine ("[Appodeal] show INTERSTITIAL");
				interstitial?.onInterstitialShown ();
				interstitial?.onInterstitialClosed ();
				return true;
			case SKIPPABLE_VIDEO:
				Console.WriteLine ("[Appodeal] show SKIPPABLE_VIDEO");
				skippable?.onSkippableVideoShown ();
				skippable?.onSkippableVideoFinished ();
				skippable?.onSkippableVideoClosed ();
				return true;
			case REWARDED_VIDEO:
				Console.WriteLine ("[Appodeal] show REWARDED_VIDEO");
				rewarded?.onRewardedVideoShown ();
				// The reward is fixed here at 100 coins. In the real SDK the amount and name come
				// from the reward set up for the app on the Appodeal side.
				rewarded?.onRewardedVideoFinished (100, "coins");
				rewarded?.onRewardedVideoClosed ();
				return true;
			}
			return false;
		}
	}
}
