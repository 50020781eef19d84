using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner with the specified width, height, anchor, and ad unit ID.
        void CreateBannerView(string adUnitId, AdSize adSize, GoogleMobileAds.Api.AdPosition position);

        // Loads an ad.
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows or hides the banner made by CreateBannerView; DestroyBannerView removes it.
        /// </summary>
        void ShowBannerView();

        void HideBannerView();

        // Destroys the banner over the web view.
        void DestroyBannerView();
    }
}
