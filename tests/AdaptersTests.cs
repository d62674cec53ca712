using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdaptersTests : EngineTest
{
    /// <summary>A camera, INPUT_A, analytics on "GAv3" and a coin-pack button under the screen's centre.</summary>
    static void StoreScene()
    {
        new GameObject("GAv3").AddComponent<GoogleAnalyticsV3>();
        new GameObject("LOG").AddComponent<LOG_A>();
        var cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.transform.position = new Vector3(0, 0, -10);
        new GameObject("INPUT").AddComponent<INPUT_A>().mycamera = cam.AddComponent<Camera>();
        new GameObject("REALTIENDA_500").AddComponent<BoxCollider>();
        VAR_STATIC.LAPSUS = true;
        VAR_STATIC.MEMOCOIN = 100;
    }

    static void TapAndWait()
    {
        Input.Press(new Vector2(360, 640));
        Engine.Step();
        Input.Release();
        Engine.Run(0.5f);
    }

    [Fact]
    public void ATappedCoinPackThatBillingRefusesCreditsNothing()
    {
        StoreScene();
        TapAndWait();
        Assert.Equal(100, VAR_STATIC.MEMOCOIN);
    }

    [Fact]
    public void ATappedCoinPackThatIsPaidIsCreditedOnce()
    {
        StoreScene();
        Phone.paid = true;
        try { TapAndWait(); } finally { Phone.paid = false; }
        Assert.Equal(600, VAR_STATIC.MEMOCOIN);
        Assert.Contains("MEMOCOINS/INAPP/500/500", GoogleAnalyticsV3.events);
    }

    [Fact]
    public void AReminderIsScheduledAndCancelledOnThePhone()
    {
        var cs = new GameObject("CS").AddComponent<CS_ADAPTER>();
        var idle = new GameObject("IDLE");
        idle.SetActive(false);
        var nota = idle.AddComponent<NOTAS_JS>();
        nota.BD_event = "2099-01-02 10:30:00"; nota.BD_titulo = "Milk"; nota.BD_mensaje = "buy";
        var board = idle.AddComponent<notas_constructor>();
        board.CS_A = cs;
        // The board's current note is set by its database load, which is not under test here.
        typeof(notas_constructor).GetField("Nota_js", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(board, nota);
        board.CREARNOTIFICACION();
        Assert.Equal("2099-01-02 10:30:00 | Milk | buy", Phone.notifications[cs.ID_PUSH]);

        var panel = new GameObject("PANEL").AddComponent<Panel_evento>();
        panel.CS_A = cs;
        panel.PANEL_ALL = idle;
        Panel_evento.borrar_id = cs.ID_PUSH;
        Engine.Step();
        Assert.False(Phone.notifications.ContainsKey(cs.ID_PUSH));
    }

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
