/*
 * Each test starts the app fresh with Host.Start and drives it through Host.Run command strings,
 * where "tap X" presses an object and "wait N" lets time pass. It then checks the results in
 * PlayerPrefs, static fields, the CUSTOM table and files in DataDir. Most tests call Host.Start
 * again to prove that the state survives a restart. Phone.paid sets the billing answer, and each
 * test that changes it resets it in a finally block.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The coin store, the real-money store, custom magnets, fridge skins and the menu, run from the start.</summary>
public class StoreJobsTests : EngineTest
{
    /// <summary>
    /// Commands run in the order given; the waits let a screen open before the next tap reaches it.
    /// </summary>
    static void Run(params string[] commands)
    {
        foreach (var c in commands) Host.Run(c);
    }

    /// <summary>
    /// Reads the MATRIZ column of the CUSTOM row whose ID equals slot; slot 0 is the magnet edited
    /// through CUSTOMEDITOR_500.
    /// </summary>
    static string Matriz(int slot) => (string)GESTION_JS.cargarbd().ExecuteQuery("SELECT MATRIZ FROM CUSTOM WHERE ID=$0", slot).Rows[0]["MATRIZ"];

    [Fact]
    public void CoinStoreBuysEachKindOnceAndTooFewCoinsOpenTheRealStore()
    {
        Host.Start();
        Run("tap BUTTON_NOTUTO", "tap BUTTON_NEW", "wait 1", "tap ICONONOTA_0", "wait 1",
            "tap COSTEIMAN_25-25", "tap BUTTON_OKPANEL", "wait 1", "tap BUTTON_BACKEDIT", "wait 1",
            "tap BUTTON_STYLE", "wait 1", "tap COSTEHOJA_4-100", "tap BUTTON_OKPANEL", "wait 1", "tap BUTTON_BACKEDIT", "wait 1",
            "tap BUTTON_FONT", "wait 1", "tap COSTEFONT_3-250", "tap BUTTON_OKPANEL", "wait 1", "tap BUTTON_BACKEDIT", "wait 1",
            "tap ICONONOTA_0", "wait 1", "tap BUTTON_IMAN-", "wait 1", "tap COSTECUSTOM_501-100", "tap BUTTON_OKPANEL", "wait 1");
        // 500 minus the suffixes of the tapped COSTE names (25, 100, 250 and 100) leaves 25.
        Assert.Equal(25, PlayerPrefs.GetInt("KEY_6_1"));
        Assert.Contains("text \"25\"", Host.Look("TB_SCORE")); // the counter follows the balance
        // A bought item's cost button turns inactive, so the same kind cannot be bought twice.
        Assert.Contains("inactive", Host.Look("COSTEIMAN_25-25"));

        // COSTEFRIGO_2-500 costs more than the 25 left, so the balance and KEY_5_1 stay unchanged
        // and the real-money store opens instead.
        Run("tap BUTTON_MENU", "wait 2", "tap COSTEFRIGO_2-500", "tap BUTTON_OKPANEL", "wait 2");
        Assert.Equal(25, VAR_STATIC.MEMOCOIN);
        Assert.Equal(0, PlayerPrefs.GetInt("KEY_5_1"));
        Assert.Contains("REALTIENDA_500: active", Host.Look("REALTIENDA_500"));

        Host.Start();
        // The arrays are zero-based: item 25 is at index 24, sheet 4 at 3, font 3 at 2, and custom
        // 501 at POSEER_CUSTOM[1].
        Assert.True(imanes_constructor.POSEER[24] && hojas_constructor.POSEER[3] && fuentes_constructor.POSEER[2] && imanes_constructor.POSEER_CUSTOM[1]);
        // The next index in each array stays false, so only the bought items were recorded.
        Assert.False(imanes_constructor.POSEER[25] || hojas_constructor.POSEER[4] || fuentes_constructor.POSEER[3] || imanes_constructor.POSEER_CUSTOM[2]);
    }

    [Fact]
    public void RealStoreCreditsAPackOnlyWhenBillingAnswersPaid()
    {
        Host.Start();
        // Phone.paid is still false, so this tap adds nothing and the balance stays 500.
        Run("tap BUTTON_NOTUTO", "tap BUTTON_REALTIENDA", "wait 1", "tap REALTIENDA_1000", "wait 1");
        Assert.Equal(500, VAR_STATIC.MEMOCOIN);
        Phone.paid = true;
        // The wait gives the paid billing answer time to arrive; the finally restores an unpaid
        // phone for other tests.
        try { Run("tap REALTIENDA_1000", "wait 3"); } finally { Phone.paid = false; }
        // 500 + 1000 from the REALTIENDA_1000 pack.
        Assert.Equal(1500, PlayerPrefs.GetInt("KEY_6_1"));
    }

    [Fact]
    public void CustomMagnetIsPaintedErasedResetSavedAndShownOnItsNoteAfterARestart()
    {
        Host.Start();
        Run("tap BUTTON_NOTUTO", "tap BUTTON_NEW", "wait 1", "tap ICONONOTA_0", "wait 1", "tap BUTTON_IMAN-", "wait 1",
            "tap CUSTOMEDITOR_500", "wait 2", "tap PIXELCOLOR_3", "tap PIXEL_1", "tap PIXEL_2", "tap PIXEL_3",
            "tap BUTTON_GOMA", "tap PIXEL_2");
        // Colour 3 on pixels 1 to 3 gives 3,3,3; the eraser then writes 16 into the second cell.
        Assert.Equal(new[] { 3, 16, 3 }, PIXEL_INPUT.iman_custom[..3]);
        Run("tap BUTTON_RESET", "wait 1", "tap BUTTON_OKPANEL", "wait 3");
        // The reset writes 16 back into the cell that still held colour 3.
        Assert.Equal(16, PIXEL_INPUT.iman_custom[0]);
        var picture = Path.Combine(DataDir, "CUSTOM_500.png");
        // The shipped picture's time is the baseline that proves saving rewrote the file.
        var shipped = File.GetLastWriteTimeUtc(picture);
        Run("tap PIXELCOLOR_5", "tap PIXEL_1", "tap BUTTON_GUARDARIMAN", "wait 8");
        // The prefix shows colour 5 on the first pixel followed by the reset value 16.
        Assert.StartsWith("0516", Matriz(0));
        Assert.True(File.GetLastWriteTimeUtc(picture) > shipped);

        // Assigns the custom magnet to the note and saves it, so the restart below must rebuild
        // NOTE_1 with it.
        Run("tap IMANCUSTOM_500", "wait 1", "tap BUTTON_SAVE", "wait 2");
        Host.Start();
        var note = GameObject.Find("NOTE_1").GetComponent<NOTAS_JS>();
        Assert.Equal(500, note.BD_icono);
        // Assert.Same checks that the note uses the loaded sprite object itself, not merely an
        // equal one.
        Assert.Same(PASTE_CUSTOM.S_CUSTOM[0], note.ICONO.GetComponent<SpriteRenderer>().sprite);
        Assert.StartsWith("0516", Matriz(0));
    }

    [Fact]
    public void FridgeSkinIsKeptAndRandomShowsAnOwnedSkinNextStart()
    {
        Host.Start();
        Run("tap BUTTON_NOTUTO", "tap BUTTON_MENU", "wait 2", "tap BUTTON_FRIGE+", "wait 2", "tap COSTEFRIGO_8-500", "tap BUTTON_OKPANEL", "wait 2", "tap FRIGO_8", "wait 1");
        Assert.Equal(8, PlayerPrefs.GetInt("FRIGO"));
        Host.Start();
        Assert.Contains("sprite n8h", Host.Look("GO_FRIGO_H"));

        Run("tap BUTTON_MENU", "wait 2", "tap MENU_RANDOM", "wait 1");
        int next = PlayerPrefs.GetInt("RANDOM");
        // Only skins 1 and 8 are owned here, so the random pick must be one of them.
        Assert.Contains(next, new[] { 1, 8 });
        Host.Start();
        // The next start applies the stored RANDOM pick as the FRIGO skin.
        Assert.Equal(next, PlayerPrefs.GetInt("FRIGO"));
        Assert.Contains("sprite n" + next + "h", Host.Look("GO_FRIGO_H"));
    }

    [Fact]
    public void MenuSettingsAreStoredShownAndKeptAfterARestart()
    {
        Host.Start();
        Run("tap BUTTON_NOTUTO", "tap BUTTON_MENU", "wait 2", "tap MENU_SONIDO", "tap MENU_IDIOMA", "wait 1", "tap IDIOMA_3", "wait 1",
            "tap MENU_KEYBOARD", "wait 1", "tap TECLADO_1", "wait 1", "tap MENU_RANDOM", "wait 1", "tap MENU_RENDIMIENTO", "wait 1");
        // The sound label is already shown in the language picked through IDIOMA_3.
        Assert.Equal("FR 56", GameObject.Find("TB_SONIDO").GetComponent<CatlikeCoding.TextBox.TextBox>().text);

        Host.Start();
        Assert.Equal("FR 1", GESTION_JS.IDIOM[1]);
        Run("tap BUTTON_MENU", "wait 2", "tap MENU_KEYBOARD", "wait 1");
        Assert.Contains("sprite checkbox_off", Host.Look("GO_SONIDO"));
        Assert.Contains("sprite idioma_3", Host.Look("GO_IDIOMA"));
        Assert.Contains("sprite checkbox_on", Host.Look("GO_RANDOM"));
        Assert.Contains("sprite checkbox_on", Host.Look("GO_RENDIMIENTO"));
        // The MENU_RENDIMIENTO setting survives the restart as a frame rate of 60.
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Contains("GO_check_1: active", Host.Look("GO_check_1"));
        // TECLADO_1 is stored as VAR_STATIC.FONT 1.
        Assert.Equal(1, VAR_STATIC.FONT);
    }
}
