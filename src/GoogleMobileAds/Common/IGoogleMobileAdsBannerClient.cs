/*
 * Platform contract for a banner ad. A banner is created with a unit id, size and position, then
 * loaded with a request, shown or hidden, and destroyed.
 */
using GoogleMobileAds.Api;

#region GoogleMobileAds.Common
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        #region Android banner client methods.

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();

        #endregion
    }
}
#endregion
