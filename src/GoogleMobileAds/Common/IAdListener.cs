/*
 * Callbacks that raise events for each stage of an ad's life: load, failure, open, closing,
 * closed, leaving the app.
 */
#region GoogleMobileAds.Common
namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
#endregion
