/*
 * Creates one static AdMob banner at the bottom of the screen after initializing the Mobile Ads
 * SDK, then sends it an ad request. reloadAds and Destroy use the stored banner, so MakeBanner
 * must run first.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;

public static class BannerAd
{
    public static BannerView banner;
    public static bool created = false;
    public static void MakeBanner()
    {
        string appID = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appID);

        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
        banner = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        reloadAds();
        // This is set once the request is sent, not once an ad has loaded.
        created = true;
    }
    public static IEnumerator startBanner()
    {
        MakeBanner();
        yield return new UnityEngine.WaitForSeconds(0.1f);
    }
    public static void reloadAds()
    {
        AdRequest request = new AdRequest.Builder().Build();
        banner.LoadAd(request);
    }
    public static void Destroy()
    {
        banner.Hide();
    }
}
