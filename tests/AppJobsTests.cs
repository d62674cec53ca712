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
    /// <summary>
    /// Takes the part of the dump after " text ", quotes included, so text "525" gives "525" with
    /// its quotes; null when there is no text part.
    /// </summary>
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
        // Once step 2 has been seen, the TUTORIAL table marks it with SHOW=1, and the later tap of
        // BUTTON_NEW must not show it again.
        Assert.Equal(1, Convert.ToInt32(GESTION_JS.cargarbd().ExecuteQuery("SELECT SHOW FROM TUTORIAL WHERE ID=2").Rows[0]["SHOW"]));
        Host.Run("tap TUTOEXIT_0");
        Host.Run("back");
        Host.Run("tap BUTTON_NEW");
        Assert.False(Shown("GO_TUTO") && Text("TEXT") == "\"EN 17\\nEN 18\""); // step 2 shows once

        Host.Run("tap BUTTON_NOTUTO");
        // After BUTTON_NOTUTO no row has SHOW=0, and the restart below checks that the skip is
        // kept.
        Assert.Equal(0, Convert.ToInt32(GESTION_JS.cargarbd().ExecuteQuery("SELECT COUNT(*) AS N FROM TUTORIAL WHERE SHOW=0").Rows[0]["N"]));
        Host.Start();
        Host.Run("wait 1");
        Assert.False(Shown("GO_TUTO"));

        Host.Run("tap BUTTON_GAME");
        Assert.Equal("\"EN 88\\nEN 89\"", Text("TEXT")); // the game's first opening
        Host.Run("tap TUTOEXIT_0");
        Host.Run("tap GAME_PLAY1");
        Host.Run("wait 1");
        Assert.Equal("\"EN 90\\nEN 91\"", Text("TEXT"));
        Assert.False(Shown("GO_WIN"));
        Host.Run("tap TUTOEXIT_0");
        // The info buttons reopen the game's tips after its tutorial was closed; VERINFO2 swaps
        // the second line for EN 142.
        Host.Run("tap BUTTON_VERINFO1");
        Assert.Equal("\"EN 90\\nEN 91\"", Text("TEXT"));
        Host.Run("tap TUTOEXIT_0");
        Host.Run("tap BUTTON_VERINFO2");
        Assert.Equal("\"EN 90\\nEN 142\"", Text("TEXT"));
        Assert.Empty(Engine.Exceptions);
        Host.Start();
        Host.Run("tap BUTTON_GAME");
        Assert.False(Shown("GO_TUTO")); // once
    }

    [Fact]
    public void BannerFromTheSeventhSessionInterstitialsRewardedVideoThreeADayAndAnAdsFreeSession()
    {
        BannerView.log.Clear(); InterstitialAd.log.Clear(); Advertisement.log.Clear();
        Host.Start();
        Host.Run("tap BUTTON_VERADSSESION"); // an interstitial asked for before one is loaded waits for it
        Host.Run("tap ADS_0");
        // The delayed interstitial shows as soon as its load ends, and the next one is loaded
        // after it.
        Assert.Equal(new[] { "load", "show", "load" }, InterstitialAd.log);
        Assert.DoesNotContain("show", BannerView.log);

        // Setting SESION to 6 before a start makes that start the seventh session, so ADS_0 now
        // shows the banner.
        PlayerPrefs.SetInt("SESION", 6);
        PlayerPrefs.SetInt("KEY_6_5", 0);
        Host.Start();
        BannerView.log.Clear();
        Host.Run("tap ADS_0");
        Assert.Equal("show", BannerView.log.Last());
        int coins = VAR_STATIC.MEMOCOIN;
        // Four tries, but rewarded videos stop at three a day: 3 shows and 3 × 25 = 75 coins, and
        // the fourth pays nothing.
        for (int i = 0; i < 4; i++) { Host.Run("tap ADS_0"); Host.Run("tap BUTTON_IRCODE"); Host.Run("wait 1.5"); }
        Assert.Equal(3, Advertisement.log.Count(e => e == "show"));
        Assert.Equal(coins + 75, VAR_STATIC.MEMOCOIN);
        Assert.Equal("\"EN 151\"", Text("tx_ads"));

        Host.Run("tap BUTTON_VERADSSESION");
        // The interstitial's show is the second-to-last entry; the banner is hidden and stays
        // hidden on ADS_0.
        Assert.Equal("show", InterstitialAd.log[^2]);
        Assert.Equal("hide", BannerView.log.Last());
        Host.Run("tap ADS_0");
        Assert.Equal("hide", BannerView.log.Last());
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void ANewDayPaysOnceAndAnOwedRewardPaysFiftyAndTheCounterSavesTheBalance()
    {
        Host.Start();
        Host.Start();
        Assert.Equal(525, Coins());
        Assert.Contains("text \"525\"", Host.Look("TB_SCORE"));
        Host.Start();
        Assert.Equal(525, Coins());

        PlayerPrefs.SetInt("RESIDUAL", 1);
        PlayerPrefs.SetString("FECHA", "01/01/2000");
        Host.Start();
        // An old FECHA starts a new day and RESIDUAL 1 owes a reward: 600 − 525 = 75, the owed 50
        // plus 25 for the day.
        Assert.Equal(600, Coins());
        Assert.Contains("text \"600\"", Host.Look("TB_SCORE"));
        Assert.Equal(0, PlayerPrefs.GetInt("RESIDUAL"));
    }

    [Fact]
    public void TheMonthlyOfferShowsTheStageOfTheDayAndTheSaleStore()
    {
        Host.Start();
        Host.Start();
        Host.Run("wait 1");
        // Days 1–5 give stage 1, 6–11 give 2, 12–17 give 3, 18–19 give 4, and from the 20th on
        // give 0; day 14 gives 3.
        int day = DateTime.Now.Day, stage = day < 6 ? 1 : day < 12 ? 2 : day < 18 ? 3 : day < 20 ? 4 : 0;
        Assert.Equal(stage, PlayerPrefs.GetInt("OFERTA"));
        Assert.Equal(stage != 0, Shown("GO_CARTEL"));
        var end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 20, 21, 0, 0) - DateTime.Now;
        // Stage 4 counts whole hours down to the 20th at 21:00, so the 19th at 09:00 starts with
        // "36:".
        if (stage == 4) Assert.StartsWith("\"" + ((int)end.TotalHours).ToString("D2") + ":", Text("TB_TIEMPO"));
        else if (stage != 0) Assert.Equal("\"EN " + (146 + stage) + "\"", Text("TB_TIEMPO"));
        Host.Run("tap oferta_REALTIENDA");
        Assert.False(Shown("GO_CARTEL"));
        Assert.Equal(stage != 0, Shown("G_tienda50"));
        Assert.Equal(stage == 0, Shown("G_tienda"));
        Assert.Empty(Engine.Exceptions);
    }

    [Fact]
    public void SocialLinksOpenTheirAddressesAndThePromoPanelsPay()
    {
        Application.openedUrls.Clear();
        PlayerPrefs.SetInt("APPTURBO", 1);
        Host.Start();
        Assert.True(Shown("CARTEL_PROMO(Clone)"));
        Host.Run("tap BUTTON_OKPROMO");
        // APPTURBO makes the promo panel show at start, and its OK button pays, leaving 1100
        // coins.
        Assert.Equal(1100, VAR_STATIC.MEMOCOIN);
        Assert.False(Shown("CARTEL_PROMO(Clone)"));
        Assert.Equal("\"EN 13\\nEN 14\"", Text("TEXT"));

        foreach (var url in new[] { "TWITTER", "FACE", "VALORAR", "INSTA", "PINTEREST", "GPLUS", "FAQ", "BLOG", "REF" })
            Host.Run("tap URL_" + url);
        // Addresses are recorded in tap order; FAQ, BLOG and REF use their _en addresses, since an
        // unset SYSTEM_LANGUAGE means English.
        Assert.Equal(new[] { VAR_STATIC.URL_TWITTER, VAR_STATIC.URL_FACEBOOK, VAR_STATIC.URL_MARKET, VAR_STATIC.URL_INSTAGRAM,
            VAR_STATIC.URL_PINTEREST, VAR_STATIC.URL_GPLUS, VAR_STATIC.URL_FAQ_en, VAR_STATIC.URL_BLOG_en, VAR_STATIC.URL_REF_en }, Application.openedUrls);

        Host.Run("tap BUTTON_NOTUTO");
        Host.Run("tap BUTTON_NEW");
        Host.Run("tap ICONONOTA_0");
        Application.openedUrls.Clear();
        Host.Run("tap BUTTON_OKPANEL");
        Host.Run("tap BUTTON_OKPANEL"); // the panel's button is off after the first tap
        Host.Run("wait 2");
        Assert.Equal(new[] { VAR_STATIC.URL_FACEBOOK }, Application.openedUrls);
        // The panel opened Facebook and paid 50 only once, so 1100 + 50 = 1150, and RESIDUAL is
        // back at 0.
        Assert.Equal(1150, VAR_STATIC.MEMOCOIN);
        Assert.Equal(0, PlayerPrefs.GetInt("RESIDUAL"));
        Host.Run("tap ICONONOTA_0");
        Host.Run("tap ICONONOTA_0");
        Host.Run("tap BUTTON_OKPANEL");
        Host.Run("wait 2");
        Assert.Equal(1150, VAR_STATIC.MEMOCOIN);
        Assert.Equal(1, PlayerPrefs.GetInt("KEY_6_3"));
    }

    [Fact]
    public void ToastsShowInTurnWithTheirSoundsAndNothingPlaysWithSoundOff()
    {
        var log = new List<string>();
        var sink = Debug.Sink;
        // Captures the log while still passing each line on; the finally block restores the sink
        // so later tests log as before.
        Debug.Sink = s => { log.Add(s); sink(s); };
        try
        {
            Host.Start();
            PlayerPrefs.SetInt("RESIDUAL", 1);
            Host.Start();
            // The first toast reports the owed 50 coins, and five seconds later the next toast
            // replaces it.
            Assert.Equal("\"EN 67 50 EN 3\"", Text("TB_msg"));
            Host.Run("wait 5");
            Assert.Equal("\"EN 79\"", Text("TB_msg"));
            Assert.Contains("[sound] sfx_30", log);
            Assert.Contains("[sound] sfx_26", log);

            Host.Run("tap BUTTON_MENU");
            log.Clear();
            Host.Run("tap MENU_SONIDO");
            Host.Run("tap MENU_RANDOM");
            Host.Run("tap BUTTON_MENU");
            // With sound turned off through MENU_SONIDO, neither the menu taps nor MENU_RANDOM log
            // any sound.
            Assert.DoesNotContain(log, l => l.StartsWith("[sound]"));
        }
        finally { Debug.Sink = sink; }
    }

    [Fact]
    public void TheLanguageReaderParsesAnIdiomaCollection()
    {
        var data = XML_JS.LoadFromText("<IdiomaCollection><ATexto><ES>3</ES><ES>7</ES></ATexto><ES><string>hola</string></ES></IdiomaCollection>");
        Assert.Equal(new[] { 3, 7 }, data.ATexto);
        Assert.Equal(new[] { "hola" }, data.ES);
        // A document type declaration is refused and surfaces as InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => XML_JS.LoadFromText("<!DOCTYPE IdiomaCollection [<!ENTITY x \"y\">]><IdiomaCollection/>"));
    }
}
