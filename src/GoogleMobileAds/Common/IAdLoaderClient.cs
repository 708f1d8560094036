namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // Client that sends ad load callbacks.
    public interface IAdLoaderClient
    {
        // Raised when the ad failed to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a custom native template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Calls to load an ad.
        void LoadAd(AdRequest request);
    }
}
