// Stand-in for the ads SDK (the GoogleMobileAds.Api types that src/ uses but does not hold): no ad
// is fetched. A banner counts the ads loaded into it; a reward video loads at once, or fails while
// offline is set, and End, the host's side only, is the player watching it to the end or closing it
// early.
using System;

namespace GoogleMobileAds.Api {
	public static class MobileAds {
		public static string appId;

		public static void Initialize (string appId) {
			MobileAds.appId = appId;
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}

	public class BannerView {
		public AdPosition position;
		public int loads;
		public bool shown;

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			loads++;
			shown = true;
		}

		public void Hide () {
			shown = false;
		}
	}

	public class RewardBasedVideoAd {
		internal static RewardBasedVideoAd instance;
		public bool loaded;
		public bool shown;
		public bool offline;

		public static RewardBasedVideoAd Instance {
			get { return instance ?? (instance = new RewardBasedVideoAd ()); }
		}

		public event EventHandler OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler OnAdRewarded;
		public event EventHandler OnAdClosed;

		public void LoadAd (AdRequest request, string adUnitId) {
			if (offline) {
				OnAdFailedToLoad?.Invoke (this, new AdFailedToLoadEventArgs ());
				return;
			}
			loaded = true;
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void Show () {
			shown = loaded;
			loaded = false;
		}

		// Ends the shown video: watched to the end rewards, then closes; closed early only closes.
		public void End (bool watched) {
			if (!shown)
				return;
			shown = false;
			if (watched)
				OnAdRewarded?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
