// Stand-in for the Google Mobile Ads plug-in's API: each ad runs every call through the stand-in ad-network client.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			/// <summary>
			/// Builds an empty request; the stub's builder has none of the public builder's methods
			/// for adding keywords, test devices or extras.
			/// </summary>
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize(320, 50);
		public int width;
		public int height;

		public AdSize(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class BannerView {
		IGoogleMobileAdsBannerClient client = new AdNetworkClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}

		public void Show() {
			client.ShowBannerView();
		}

		public void Hide() {
			client.HideBannerView();
		}

		public void Destroy() {
			client.DestroyBannerView();
		}

		public override string ToString() {
			return client.ToString();
		}
	}

	public class InterstitialAd {
		IGoogleMobileAdsInterstitialClient client = new AdNetworkClient();

		public InterstitialAd(string adUnitId) {
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) {
			client.LoadAd(request);
		}

		public bool IsLoaded() {
			return client.IsLoaded();
		}

		public void Show() {
			client.ShowInterstitial();
		}

		public override string ToString() {
			return client.ToString();
		}
	}
}
