/*
 * Runs an ADMOB with a BANNER_ADAPTER for 2.1 seconds, then raises the adapter's static flags and
 * checks that one interstitial show and one banner show follow.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdaptersTests : EngineTest
{
    [Fact]
    public void AnInterstitialAndABannerRequestReachTheAdsOnce()
    {
        PlayerPrefs.SetInt("SESION", 7);
        BANNER_ADAPTER.sverbaner = false;
        var go = new GameObject("admob");
        var ads = go.AddComponent<ADMOB>();
        ads.banner = go.AddComponent<BANNER_ADAPTER>();
        ads.cruz = new GameObject("cruz");
        Engine.Run(2.1f);
        // Clearing here leaves only what the raised flags cause in the logs.
        BannerView.log.Clear();
        InterstitialAd.log.Clear();

        BANNER_ADAPTER.sadmob = 1;
        Engine.Step();
        BANNER_ADAPTER.inter = true;
        BANNER_ADAPTER.sverbaner = true;
        Engine.Run(1f);
        Assert.Single(InterstitialAd.log, e => e == "show");
        Assert.Equal(new[] { "show" }, BannerView.log);
    }
}
