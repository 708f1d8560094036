namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Global Mobile Ads settings: setup by app id, ad audio volume, muting, and iOS background
    /// pausing.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Used to set up a communication path between Unity and each ad platform's SDK.
        void Initialize(string appId);

        // Sets the applications audio volume.
        void SetApplicationVolume(float volume);

        // Indicates whether the application audio should be muted.
        void SetApplicationMuted(bool muted);

        // If true, pauses every iOS ad request when app is in background.
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
