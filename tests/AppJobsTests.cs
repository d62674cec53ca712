using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Tutorial, ads, coin bonuses, the monthly offer, social links, toasts and sounds, from the start.</summary>
public class AppJobsTests : EngineTest
{
    static string Text(string name) => Host.Look(name).Split(" text ").ElementAtOrDefault(1);
    static bool Shown(string name) => Host.Look(name).Contains(": active");
    static int Coins() => PlayerPrefs.GetInt("KEY_6_1");

    [Fact]
    public void TutorialStepsGoOnCloseShowOnceAndCanBeSkippedForGood()
    {
        Host.Start();
        Assert.Equal("\"EN 13\\nEN 14\"", Text("TEXT"));
        Host.Run("tap TUTONEXT_1");
        Assert.Equal("\"EN 15\\nEN 16\"", Text("TEXT"));
        Host.Run("tap TUTOEXIT_0");
        Assert.False(Shown("GO_TUTO"));
        Host.Run("tap BUTTON_NEW");
        Host.Run("wait 1");
        Assert.True(Shown("GO_TUTO"));
        Assert.Equal("\"EN 17\\nEN 18\"", Text("TEXT"));
        Assert.Equal(1, Convert.ToInt32(GESTION_JS.cargarbd().ExecuteQuery("SELECT SHOW FROM TUTORIAL WHERE ID=2").Rows[0]["SHOW"]));
        Host.Run("tap TUTOEXIT_0");
        Host.Run("back");
        Host.Run("tap BUTTON_NEW");
        Host.Run("wait 1");
        Assert.Equal("\"EN 19\\nEN 20\"", Text("TEXT")); // step 2 is not shown twice: the second note gets step 3

        Host.Run("tap BUTTON_NOTUTO");
        Assert.Equal(0, Convert.ToInt32(GESTION_JS.cargarbd().ExecuteQuery("SELECT COUNT(*) AS N FROM TUTORIAL WHERE SHOW=0").Rows[0]["N"]));
        Host.Start();
        Host.Run("wait 1");
        Assert.False(Shown("GO_TUTO"));

        Host.Run("tap BUTTON_GAME");
        Host.Run("tap BUTTON_VERINFO1");
        Assert.Equal("\"EN 90\\nEN 91\"", Text("TEXT"));
        Host.Run("tap TUTOEXIT_0");
        Host.Run("tap BUTTON_VERINFO2");
        Assert.Equal("\"EN 90\\nEN 142\"", Text("TEXT"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void BannerFromTheSeventhSessionInterstitialsRewardedVideoThreeADayAndAnAdsFreeSession()
    {
        BannerView.log.Clear(); InterstitialAd.log.Clear(); Advertisement.log.Clear();
        Host.Start();
        Host.Run("tap BUTTON_VERADSSESION"); // an interstitial asked for before one is loaded waits for it
        Host.Run("tap ADS_0");
        Assert.Equal(new[] { "load", "show", "load" }, InterstitialAd.log);
        Assert.DoesNotContain("show", BannerView.log);

        PlayerPrefs.SetInt("SESION", 6);
        PlayerPrefs.SetInt("KEY_6_5", 0);
        Host.Start();
        BannerView.log.Clear();
        Host.Run("tap ADS_0");
        Assert.Equal("show", BannerView.log.Last());
        int coins = VAR_STATIC.MEMOCOIN;
        for (int i = 0; i < 4; i++) { Host.Run("tap ADS_0"); Host.Run("tap BUTTON_IRCODE"); Host.Run("wait 1.5"); }
        Assert.Equal(3, Advertisement.log.Count(e => e == "show"));
        Assert.Equal(coins + 75, VAR_STATIC.MEMOCOIN);
        Assert.Equal("\"EN 151\"", Text("tx_ads"));

        Host.Run("tap BUTTON_VERADSSESION");
        Assert.Equal("show", InterstitialAd.log[^2]);
        Assert.Equal("hide", BannerView.log.Last());
        Host.Run("tap ADS_0");
        Assert.Equal("hide", BannerView.log.Last());
        Assert.Empty(Engine.Exceptions);
    }
}
