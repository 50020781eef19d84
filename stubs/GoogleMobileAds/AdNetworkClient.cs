// Stand-in for the Google Mobile Ads network: serves no ad, keeps and logs what each ad was told; every request is filled.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common {
	internal class AdNetworkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient {
		string adUnitId;
		string state;

		void Set(string value) {
			state = value;
			Debug.Log("Ad " + adUnitId + ": " + value);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			Set("created " + adSize.width + "x" + adSize.height + " at " + position);
		}

		public void CreateInterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
			Set("created");
		}

		/// <summary>
		/// Marks the ad loaded at once with no request, unlike the SDK, which loads asynchronously.
		/// </summary>
		public void LoadAd(AdRequest request) {
			Set("loaded");
		}

		public bool IsLoaded() {
			return state == "loaded";
		}

		public void ShowBannerView() {
			Set("shown");
		}

		public void ShowInterstitial() {
			Set("shown");
		}

		public void HideBannerView() {
			Set("hidden");
		}

		public void DestroyBannerView() {
			Set("destroyed");
		}

		public void DestroyInterstitial() {
			Set("destroyed");
		}

		public override string ToString() {
			return state;
		}
	}
}
