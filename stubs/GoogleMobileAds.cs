// Stand-in for the Google Mobile Ads API that src/ calls; not the real SDK. No network and no ads:
// it only keeps what a player would see, for the host to print.
using System.Collections.Generic;

namespace GoogleMobileAds.Api {

	public class AdRequest {
		public class Builder {
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class BannerView {
		/// <summary>Banners made and not destroyed, so the host can show each one that is on screen.</summary>
		public static List<BannerView> live = new List<BannerView>();
		public bool shown;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) => live.Add(this);
		public void LoadAd(AdRequest request) { }
		public void Show() => shown = true;
		public void Hide() => shown = false;
		public void Destroy() => live.Remove(this);
	}

	public class InterstitialAd {
		/// <summary>The newest interstitial, so the host can tell whether it was shown.</summary>
		public static InterstitialAd last;
		public bool shown;
		bool loaded;

		public InterstitialAd(string adUnitId) => last = this;
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void Show() => shown = true;
		/// <summary>There is no native ad object to release.</summary>
		public void Destroy() { }
	}
}
