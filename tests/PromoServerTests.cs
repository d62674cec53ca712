/*
 * Checks conect_php against a PromoServer run on a free local port, which keeps its state in a
 * file in the data folder. Friend codes, promo codes and the referral count are played through
 * Host commands in two data folders, one for each install. The IDIOM texts are filled with T0 to
 * T119, so each toast shows which text index was used. Stopping the server shows the no-server
 * message.
 */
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
        // Binding to port 0 lets the system pick a free port. The listener is released so the
        // server can take that port.
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        StartServer();
        Environment.SetEnvironmentVariable("PROMO_URL", server.Url);
        // Fills the first 120 texts with "T" and their index, so "T4" below is IDIOM[4].
        for (int i = 0; i < 120; i++) GESTION_JS.IDIOM[i] = "T" + i;
        app = new GameObject("conect_php").AddComponent<conect_php>();
        Engine.Step();
    }

    /// <summary>
    /// Hides the base Dispose. It stops the server and clears PROMO_URL before the base removes the
    /// folders.
    /// </summary>
    public new void Dispose()
    {
        server.Stop();
        Environment.SetEnvironmentVariable("PROMO_URL", null);
        base.Dispose();
    }

    void StartServer()
    {
        // The state file is in the data folder, so a restarted server reads back the codes and
        // counts it has recorded.
        server = new PromoServer(port, Path.Combine(DataDir, "promo-state.txt"), Path.Combine(AppContext.BaseDirectory, "promos.txt"));
        server.Start();
    }

    void Run(IEnumerator routine, float seconds)
    {
        app.StartCoroutine(routine);
        Engine.Run(seconds);
    }

    /// <summary>
    /// id_msg is the next free slot, so the last toast shown is at id_msg - 1.
    /// </summary>
    static object LastToast() => Toast.msg[Toast.id_msg - 1];

    static void Run(params string[] commands) { foreach (var c in commands) Host.Run(c); }

    [Fact]
    public void FromTheStartMyCodeAFriendsCodePromoCodesTheIceGameAndNoServer()
    {
        Host.Start();
        Run("tap BUTTON_REF", "tap BUTTON_IRREFERIDOS", "tap REF_OK1", "wait 3");
        string mine = PlayerPrefs.GetString("CODEREF");
        // The code is four groups of three digits, each from 000 to 079.
        Assert.Matches(@"^(0[0-7]\d-){3}0[0-7]\d$", mine);

        // A second data folder acts as a friend's install on the same server.
        Environment.SetEnvironmentVariable("DATA_DIR", Path.Combine(DataDir, "friend"));
        Host.Start();
        int coins = VAR_STATIC.MEMOCOIN;
        Run("tap BUTTON_REF", "tap BUTTON_IRREFERIR");
        // Each group of the code is entered as the magnet with that number.
        foreach (var id in mine.Split('-')) Run("tap IMANCODE_" + int.Parse(id));
        Run("tap BUTTON_CODEOK", "wait 4", "tap BUTTON_CODEOK", "wait 1");
        Assert.Equal(coins + 500, VAR_STATIC.MEMOCOIN);
        Assert.Equal(GESTION_JS.IDIOM[95], LastToast());

        // Magnets 1, 2 and 3 make a promo code that pays 100 coins.
        Run("tap BUTTON_IRCODE2", "tap IMANCODE_1", "tap IMANCODE_2", "tap IMANCODE_3", "tap BUTTON_CODEOK", "wait 4", "tap BUTTON_CODEOK", "wait 4");
        Assert.Equal(coins + 600, VAR_STATIC.MEMOCOIN);
        Assert.Equal(GESTION_JS.IDIOM[1], LastToast());
        Run("tap BUTTON_CODERESET", "tap IMANCODE_72", "tap IMANCODE_72", "tap IMANCODE_72", "tap BUTTON_CODEOK", "wait 4");
        Assert.Equal(GESTION_JS.IDIOM[4], LastToast());
        // Three of magnet 36 switch the app into the ice game instead of paying.
        Run("tap BUTTON_CODERESET", "tap IMANCODE_36", "tap IMANCODE_36", "tap IMANCODE_36", "tap BUTTON_CODEOK", "wait 1");
        Assert.True(INPUT_A.en_game);

        server.Stop();
        StartServer(); // the count comes back from the server's file
        Environment.SetEnvironmentVariable("DATA_DIR", DataDir);
        Host.Start();
        coins = VAR_STATIC.MEMOCOIN;
        // The referral recorded before the restart is counted, and collecting it pays 500.
        Run("tap BUTTON_REF", "tap BUTTON_IRREFERIDOS", "tap REF_REFERIDOS", "wait 3", "tap REF_COBRAR");
        Assert.Equal(1, PlayerPrefs.GetInt("TUSREFERIDOS"));
        Assert.Equal(coins + 500, VAR_STATIC.MEMOCOIN);

        server.Stop();
        Run("tap REF_REFERIDOS", "wait 3");
        Assert.Equal(GESTION_JS.IDIOM[6], LastToast());
    }

    [Fact]
    public void AFriendsCodeTheServerNeverIssuedAndAPromoCodePastItsEndPayNothing()
    {
        int coins = VAR_STATIC.MEMOCOIN;
        // This code was never issued, so validating it shows T4 and leaves TUREFERENCIA at 0.
        Run(conect_php.VALIDARREFERIDO("001-002-003-004"), 4);
        Assert.Equal("T4", LastToast());
        Assert.Equal(0, PlayerPrefs.GetInt("TUREFERENCIA"));
        Run(conect_php.VALIDARCODE("007007007"), 6);
        Assert.Equal("T5", LastToast());
        Assert.Equal(coins, VAR_STATIC.MEMOCOIN);
    }
}
