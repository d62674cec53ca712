using System;
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GestionTests : EngineTest
{
    static void Run(IEnumerator e) { while (e.MoveNext()) { } }

    static int[] Orden(int estado) =>
        GESTION_JS.cargarbd().ExecuteQuery("SELECT ORDEN FROM NOTAS WHERE ESTADO=$0 ORDER BY ID", estado).Rows.Select(r => (int)r["ORDEN"]).ToArray();

    /// <summary>New notes through notas_constructor, each inserted at ORDEN 1: ids 1..n end with ORDEN n..1.</summary>
    static void Notas(int n)
    {
        notas_constructor.NEW_NOTA = new GameObject("NOTE_-1");
        notas_constructor.NEW_NOTA_JS = notas_constructor.NEW_NOTA.AddComponent<NOTAS_JS>();
        for (int i = 0; i < n; i++) Run(notas_constructor.Notas_Load_one_V4());
    }

    [Fact]
    public void StartLoadsSettingsTextsAndTutorialThenBuildsInTurnAndShowsTheScreenInView()
    {
        Run(GESTION_JS.guardarcambiosmenu(1, 7));
        var g = new GameObject("GESTION").AddComponent<GESTION_JS>();
        foreach (var f in typeof(GESTION_JS).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(g, new GameObject(f.Name));
        g.BUILD_FRIGO.SetActive(false);
        g.BUILD_INPUT.SetActive(false);

        Engine.Step();
        Assert.Equal("ES 67", GESTION_JS.IDIOM[67]);
        Assert.Equal(1, VAR_STATIC.SOUND);
        Assert.True(GESTION_JS.TUTOS);
        Assert.True(g.BUILD_FRIGO.activeSelf);
        Assert.False(g.BUILD_INPUT.activeSelf);

        Engine.Run(2f);
        Assert.True(g.BUILD_INPUT.activeSelf);
        Assert.True(g.NOTAS.activeSelf);
        Assert.False(g.ARCHIVO.activeSelf);
        Assert.False(g.MENU.activeSelf);
    }

    [Fact]
    public void DragReorderMovesTheNotesBetween()
    {
        Notas(4);
        // NOTAS_JS: the note at 1 dropped on 3, then back up to 1.
        Run(GESTION_JS.ordenar(true, 2, 3, 1, 3));
        Assert.Equal(new[] { 4, 2, 1, 3 }, Orden(0));
        Run(GESTION_JS.ordenar(false, 1, 2, 3, 1));
        Assert.Equal(new[] { 4, 3, 2, 1 }, Orden(0));
    }

    [Fact]
    public void ArchiveAndRestoreKeepOrdenRunningInEachState()
    {
        Notas(4);
        Run(GESTION_JS.archivar(3, 2));
        Run(GESTION_JS.archivar(1, 3));
        Assert.Equal(new[] { 2, 1 }, Orden(0));
        Assert.Equal(new[] { 1, 2 }, Orden(1));
        Assert.Equal("NULL", GESTION_JS.cargarbd().ExecuteQuery("SELECT EVENTO FROM NOTAS WHERE ID=3").Rows[0]["EVENTO"]);

        Run(GESTION_JS.recuperar(3, 2));
        Assert.Equal(new[] { 3, 1, 2 }, Orden(0));
        Assert.Equal(new[] { 1 }, Orden(1));
    }

    [Fact]
    public void DeletingTakesThePhotoOfAPhotoNoteAndDeleteAllClearsOnlyTheArchive()
    {
        Notas(4);
        foreach (int id in new[] { 1, 2, 3 }) Run(GESTION_JS.archivar(id, 5 - id));
        string foto = Path.Combine(DataDir, "PHOTO_00002.jpg");
        File.WriteAllText(foto, "jpg");

        Run(GESTION_JS.BORRARONE(2, 2, 0));
        Assert.False(File.Exists(foto));
        Assert.Equal(new[] { 2, 1 }, Orden(1));

        Run(GESTION_JS.BORRARALL());
        Assert.Empty(Orden(1));
        Assert.Equal(new[] { 1 }, Orden(0));
    }

    [Fact]
    public void PurchaseFromThePanelIsOwnedAfterwardsAndFreeItemsAreOwned()
    {
        VAR_STATIC.SOUND = 0;
        VAR_STATIC.MEMOCOIN = 100;
        var panel = new GameObject("PANEL").AddComponent<PANEL_JS>();
        panel.boton_compra = new GameObject("BOTON");
        panel.boton_compra.AddComponent<BoxCollider>();
        PANEL_JS.tipopanel = 0;
        panel.tipo = 1; panel.coste = 25; panel.id_item = 30;
        panel.StartCoroutine(panel.okpanel());
        Assert.Equal(75, VAR_STATIC.MEMOCOIN);
        GESTION_JS.GUARDARCOMPRA(2, 503);

        Array.Clear(imanes_constructor.POSEER);
        new GameObject("IMANES").AddComponent<imanes_constructor>().ponerprecios();
        Assert.True(imanes_constructor.POSEER[29]);
        Assert.True(imanes_constructor.POSEER[0]);
        Assert.False(imanes_constructor.POSEER[30]);
        Assert.Equal(new[] { true, false, false, true }, imanes_constructor.POSEER_CUSTOM.Take(4));
        // The backup reads the same keys.
        Assert.Equal("1", new GameObject("MENU").AddComponent<MENU_JS>().POSSER(256, 1).Split(':')[29]);
    }

    [Fact]
    public void CustomMagnetSavedIsLoadedBackAndNewSlotsAreEmpty()
    {
        string matriz = string.Concat(Enumerable.Range(0, 256).Select(i => (i % 17).ToString("00")));
        Run(GESTION_JS.guardarcustom(matriz, 3));
        GESTION_JS.CARGACUSTOM[3] = GESTION_JS.CARGACUSTOM_PETICION[3] = false;

        Run(GESTION_JS.cargariconobd(3));
        Assert.True(GESTION_JS.CARGACUSTOM[3] && GESTION_JS.CARGACUSTOM_PETICION[3]);
        Assert.Equal(5, PIXEL_INPUT.COLOR_CUSTOM[3, 5]);
        Assert.Equal(16, PIXEL_INPUT.COLOR_CUSTOM[3, 16]);

        GESTION_JS.CARGARINDICESCUSTOM();
        Assert.Equal(matriz, GESTION_JS.INDICECUSTOM[3]);
        Assert.Equal(string.Concat(Enumerable.Repeat("16", 256)), GESTION_JS.INDICECUSTOM[0]);
    }

    [Fact]
    public void TutorialStaysOnWhileAnyStepIsUnseen()
    {
        Run(GESTION_JS.guardartuto(0));
        Assert.Equal(1, GESTION_JS.TUTO[0]);
        Assert.True(GESTION_JS.TUTOS);
        // TUTORIAL_JS.omitir_tuto
        GESTION_JS.cargarbd().ExecuteNonQuery("UPDATE `TUTORIAL` SET `SHOW`=1");
        GESTION_JS.cargartuto();
        Assert.False(GESTION_JS.TUTOS);
    }

    [Fact]
    public void PromoCodeCountsAsRedeemedTheSecondTime()
    {
        Assert.False(GESTION_JS.CHECKCODE(7, 1, 100));
        Assert.True(GESTION_JS.CHECKCODE(7, 1, 100));
        Assert.False(GESTION_JS.CHECKCODE(7, 2, 100));
    }
}
