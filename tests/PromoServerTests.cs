using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>conect_php against the promo server stand-in (stubs/PromoServer), run here on a free port.</summary>
public class PromoServerTests : EngineTest, IDisposable
{
    readonly int port;
    PromoServer server;
    readonly MonoBehaviour app;

    public PromoServerTests()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        StartServer();
        Environment.SetEnvironmentVariable("PROMO_URL", server.Url);
        for (int i = 0; i < 120; i++) GESTION_JS.IDIOM[i] = "T" + i;
        app = new GameObject("conect_php").AddComponent<conect_php>();
        Engine.Step();
    }

    public new void Dispose()
    {
        server.Stop();
        Environment.SetEnvironmentVariable("PROMO_URL", null);
        base.Dispose();
    }

    void StartServer()
    {
        server = new PromoServer(port, Path.Combine(DataDir, "promo-state.txt"), Path.Combine(AppContext.BaseDirectory, "promos.txt"));
        server.Start();
    }

    void Run(IEnumerator routine, float seconds)
    {
        app.StartCoroutine(routine);
        Engine.Run(seconds);
    }

    static object LastToast() => Toast.msg[Toast.id_msg - 1];

    [Fact]
    public void MyCodeIsIssuedAFriendEntersItAndIGetOneReferral()
    {
        JS_REF.Static_idpag = 2;
        Run(conect_php.CREARIDUNICO(), 3);
        string mine = PlayerPrefs.GetString("CODEREF");
        Assert.Matches(@"^(0[0-7]\d-){3}0[0-7]\d$", mine);
        Assert.Equal(3, JS_REF.Static_idpag);

        Environment.SetEnvironmentVariable("DATA_DIR", Directory.CreateDirectory(Path.Combine(DataDir, "friend")).FullName);
        int coins = VAR_STATIC.MEMOCOIN;
        Run(conect_php.VALIDARREFERIDO(mine), 4);
        Assert.Equal(coins + 500, VAR_STATIC.MEMOCOIN);
        Assert.Equal(1, PlayerPrefs.GetInt("TUREFERENCIA"));

        server.Stop();
        StartServer(); // the count comes back from the server's file
        Environment.SetEnvironmentVariable("DATA_DIR", DataDir);
        Run(conect_php.REFERIDOS(), 3);
        Assert.Equal(1, PlayerPrefs.GetInt("TUSREFERIDOS"));
    }

    [Fact]
    public void AFriendsCodeTheServerNeverIssuedIsRefused()
    {
        int coins = VAR_STATIC.MEMOCOIN;
        Run(conect_php.VALIDARREFERIDO("001-002-003-004"), 4);
        Assert.Equal("T4", LastToast());
        Assert.Equal(coins, VAR_STATIC.MEMOCOIN);
        Assert.Equal(0, PlayerPrefs.GetInt("TUREFERENCIA"));
    }

    [Fact]
    public void APromoCodeCreditsItsCoinsOnceOnly()
    {
        int coins = VAR_STATIC.MEMOCOIN;
        Run(conect_php.VALIDARCODE("001002003"), 6);
        Assert.Equal(coins + 100, VAR_STATIC.MEMOCOIN);
        Run(conect_php.VALIDARCODE("001002003"), 6);
        Assert.Equal(coins + 100, VAR_STATIC.MEMOCOIN);
        Assert.Equal("T1", LastToast());
    }

    [Theory]
    [InlineData("072072072", "T4")] // not in promos.txt: FALSE
    [InlineData("007007007", "T5")] // past its end date: FIN
    public void AnUnknownOrEndedPromoCodeGivesItsMessage(string code, string message)
    {
        int coins = VAR_STATIC.MEMOCOIN;
        Run(conect_php.VALIDARCODE(code), 6);
        Assert.Equal(message, LastToast());
        Assert.Equal(coins, VAR_STATIC.MEMOCOIN);
    }

    [Fact]
    public void WithTheServerStoppedTheNetworkErrorShows()
    {
        server.Stop();
        JS_REF.Static_idpag = 2;
        Run(conect_php.CREARIDUNICO(), 3);
        Assert.Equal("T6", LastToast());
        Assert.Equal(1, JS_REF.Static_idpag);
        Assert.Equal("", PlayerPrefs.GetString("CODEREF"));
    }
}
