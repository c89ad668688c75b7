// Stand-in for the Google Mobile Ads plug-in, which can't be had here. There is no ad network: a
// load completes at the start of the engine's next frame, and each ad shown or destroyed is printed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {

	public static class MobileAds {
		public static void Initialize (string appId) { }
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () { return new AdRequest(); }
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class Reward : EventArgs { }

	public class BannerView {
		AdPosition position;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { this.position = position; }

		public void LoadAd (AdRequest request) {
			Engine.Later(() => {
				Console.WriteLine("banner shown at " + position);
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			});
		}

		public void Destroy () { Console.WriteLine("banner destroyed"); }
	}

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd (string adUnitId) { }

		public void LoadAd (AdRequest request) { Engine.Later(() => loaded = true); }

		public bool IsLoaded () { return loaded; }

		// A shown interstitial is used up until it is loaded again.
		public void Show () {
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("interstitial shown");
		}

		public void Destroy () { Console.WriteLine("interstitial destroyed"); }
	}

	public class RewardBasedVideoAd {
		public static RewardBasedVideoAd Instance = new RewardBasedVideoAd();
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd (AdRequest request, string adUnitId) {
			Engine.Later(() => {
				loaded = true;
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			});
		}

		// The player watches the video to its end, then closes it.
		public void Show () {
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("rewarded video shown");
			OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
