/*
 * Platform contract for an interstitial ad: create it with a unit id, load it, check IsLoaded
 * before showing it, then destroy it.
 */
using GoogleMobileAds.Api;

#region GoogleMobileAds.Common
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        #region Android interstitial client methods.

        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        #endregion
    }
}
#endregion
