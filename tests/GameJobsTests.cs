/*
 * Drives the mini-games through typed commands and reads their static state, saved prefs and the
 * store and ad logs. The ice game test goes through dirt, an ad continue, scoring, pause, the end
 * screen and leaderboard calls. The memory game test plays a board pair by pair until time runs
 * out. GAME_JS is wired and called directly, with no Host start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GameJobsTests : EngineTest
{
    static void Run(params string[] commands) { foreach (var c in commands) Host.Run(c); }

    [Fact]
    public void IceGameDirtEndsItAVideoContinuesItGlassesScoreAndPayAndTheRecordIsSubmitted()
    {
        Host.Start();
        // Keeps a reference to the log list, so the entries added later can be read from its tail.
        var plays = GooglePlayManager.instance.log;
        Run("tap BUTTON_GAME", "tap GAME_PLAY1", "tap TUTOEXIT_0", "hold DISPENSADOR 9", "wait 4");
        // No glass has reached the dispenser yet: every cube lands on the belt and 100 dirt ends the game.
        Assert.Equal(100, GAME_SCORE.suciedad);
        Assert.Contains("active", Host.Look("GO_GAME_1"));
        Assert.Contains("GO_ANUNCIO: active", Host.Look("GO_ANUNCIO"));
        // Continuing through the ad halves the dirt, so the game goes on at 50 rather than 100.
        Run("tap GAME_CONTINUAR");
        Assert.Contains("show", Advertisement.log);
        Assert.Equal(50, GAME_SCORE.suciedad);

        // After the wait, glasses are passing under the dispenser, so the held cubes land in them
        // and score.
        Run("wait 15", "hold DISPENSADOR 8", "wait 4");
        // Cubes caught by a passing glass score; 100 points cross the 50 and 100 thresholds: 1 + 2 coins.
        Assert.Equal(100, GAME_SCORE.puntos);
        Assert.Equal(100, PlayerPrefs.GetInt("G_CUBITOS"));
        Assert.True(PlayerPrefs.GetInt("G_VASOS") > 0);
        Assert.Equal(3, PlayerPrefs.GetInt("G_MEMOCOIN"));

        Run("tap BUTTON_VOLVER");
        Assert.Contains("GO_CARTEL_PAUSE1: active", Host.Look("GO_CARTEL_PAUSE1"));
        Run("tap BUTTON_SEGUIR");
        Assert.False(GAME_ICE.ENPAUSE);
        // The back command pauses the game just as the pause button does.
        Run("back");
        Assert.True(GAME_ICE.ENPAUSE);
        Run("tap BUTTON_SEGUIR", "tap GAME_ACABAR");
        Assert.Contains("GO_WIN: active", Host.Look("GO_WIN"));
        Assert.Equal(100, PlayerPrefs.GetInt("G_RECORD"));
        Run("tap RANKING_1", "tap GAME_VOLVER");
        // Ending the game sends the record to two leaderboards and then opens the first, in that
        // order.
        Assert.Equal(new[] { "submit LEADERBOARD_ID_1 100", "submit LEADERBOARD_ID_4 100", "show LEADERBOARD_ID_1" }, plays.Skip(plays.Count - 3));
        Assert.Contains("GO_GAME_0: active", Host.Look("GO_GAME_0"));

        // The final threshold (9999 points) pays its 500 coins once, and the next score call still works.
        GAME_SCORE.tramo = 10; GAME_SCORE.restar = 5000; GAME_SCORE.puntos = 9999;
        GAME_SCORE.cambiarbarra(); GAME_SCORE.cambiarbarra();
        Assert.Equal(503, PlayerPrefs.GetInt("G_MEMOCOIN"));
    }

    [Fact]
    public void MemoryGameShowsPairsPaysForABoardDealsTheNextAndEndsWhenTimeRunsOut()
    {
        Host.Start();
        Run("tap BUTTON_GAME", "tap TUTOEXIT_0", "tap GAME_PLAY2", "wait 1");
        // Only the first fichas entries of the array belong to the board just dealt.
        var tiles = GAME_ICE.FICHA_ARRAY.Take(GAME_ICE.fichas).ToList();
        // The icon is the part of a tile's name after the dash, so two tiles with the same icon
        // make a pair.
        string Icon(GameObject t) => t.name.Split('-')[1];
        Assert.Equal(8, tiles.Count(t => t.name.StartsWith("FICHA_")));
        var first = tiles[0];
        Run("tap " + first.name, "tap " + tiles.First(t => Icon(t) != Icon(first)).name, "wait 3");
        // A wrong pair turns face down and can be picked again; a pair stays open.
        Assert.True(first.GetComponent<BoxCollider>().enabled);
        // A face-down tile is turned 180 degrees about y.
        Assert.Equal(180, first.transform.eulerAngles.y, 1);
        int coins = VAR_STATIC.MEMOCOIN;
        // Grouping by icon gives each pair once. Tapping both tiles of every group clears the
        // board.
        foreach (var pair in tiles.GroupBy(Icon))
            Run("tap " + pair.First().name, "tap " + pair.Last().name, "wait 2");
        Assert.False(first.GetComponent<BoxCollider>().enabled);
        Assert.Equal(4, PlayerPrefs.GetInt("G_parejas"));
        // Clearing a board pays exactly one coin.
        Assert.Equal(coins + 1, VAR_STATIC.MEMOCOIN);

        Run("wait 5");
        // The next board deals twelve tiles.
        Assert.Equal(12, GAME_ICE.FICHA_ARRAY.Take(12).Count(t => t && t.name.StartsWith("FICHA_")));
        Run("wait 50");
        // When time runs out, the pairs found in the whole run become the G_RECORD2 record and are
        // submitted to the second leaderboard.
        Assert.Equal(GAME_ICE.W_parejas, PlayerPrefs.GetInt("G_RECORD2"));
        Assert.True(GAME_ICE.W_parejas > 4);
        Assert.Contains("GO_GAME_4: active", Host.Look("GO_GAME_4"));
        Assert.Equal("submit LEADERBOARD_ID_2 " + GAME_ICE.W_parejas, GooglePlayManager.instance.log[^2]);
    }

    [Fact]
    public void GameJsBuildsItsBoardAppliesAPowerUpAndPauses()
    {
        var go = new GameObject("GAME_JS");
        var game = go.AddComponent<GAME_JS>();
        Inspector.Wire(go);
        Engine.Step();
        game.cargarjuego(1);
        Assert.Equal("PLAY", GAME_JS.D_STATUS);
        // Level 1 builds 220 blocks, named PIEZA_1 to PIEZA_220.
        Assert.Equal(220, Enumerable.Range(1, 220).Count(i => GameObject.Find("PIEZA_" + i) != null));
        // Power-up 3 makes the player size 2 and sets its x scale to 2.
        game.L_ganas(3);
        Assert.Equal(2, GAME_JS.P_size);
        Assert.Equal(2f, game.PLAYER.transform.localScale.x);
        game.salirjuego();
        Assert.Equal("PAUSE", GAME_JS.D_STATUS);
        Assert.True(game.GO_INICIO.activeSelf);
        Assert.False(game.GO_ACCION.activeSelf);

        // A game lost at zero lives, then a new one: three lives again, one timer, blocks from the first row.
        for (int i = 0; i < 3; i++) game.L_ganas(7);
        Assert.Equal("LOOSE", GAME_JS.D_STATUS);
        game.cargarjuego(1);
        Run("wait 0.5");
        int time = GAME_JS.D_TIME;
        Run("wait 5");
        // After 5 more seconds the timer shows exactly 5 more, so only one timer is running after
        // the restart.
        Assert.Equal(time + 5, GAME_JS.D_TIME);
        // The highest block sits at y 1.8, which is the first row.
        Assert.Equal(1.8f, game.PIEZAS_AQUI.transform.parent.Cast<Transform>().Where(t => t.name.StartsWith("PIEZA_")).Max(t => t.localPosition.y), 3);
        for (int i = 0; i < 3; i++) game.L_ganas(7);
        Assert.Equal("LOOSE", GAME_JS.D_STATUS);
    }
}
