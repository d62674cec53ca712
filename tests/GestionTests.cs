/*
 * Calls the GESTION_JS database jobs directly and reads the NOTAS table back. Notes are made
 * through notas_constructor, and coroutines are drained at once with no engine frames. The tests
 * cover drag reordering, deleting in the archive and the promo code check.
 */
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GestionTests : EngineTest
{
    /// <summary>
    /// Runs a coroutine to its end in one go, and any yield values are ignored.
    /// </summary>
    static void Run(IEnumerator e) { while (e.MoveNext()) { } }

    /// <summary>
    /// Returns the ORDEN of each note with the given ESTADO, sorted by ID.
    /// </summary>
    static int[] Orden(int estado) =>
        GESTION_JS.cargarbd().ExecuteQuery("SELECT ORDEN FROM NOTAS WHERE ESTADO=$0 ORDER BY ID", estado).Rows.Select(r => (int)r["ORDEN"]).ToArray();

    /// <summary>New notes through notas_constructor, each inserted at ORDEN 1: ids 1..n end with ORDEN n..1.</summary>
    static void Notas(int n)
    {
        // Notas_Load_one_V4 builds from this static template note, so the template must be set
        // first.
        notas_constructor.NEW_NOTA = new GameObject("NOTE_-1");
        notas_constructor.NEW_NOTA_JS = notas_constructor.NEW_NOTA.AddComponent<NOTAS_JS>();
        for (int i = 0; i < n; i++) Run(notas_constructor.Notas_Load_one_V4());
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
    public void DeletingTakesThePhotoOfAPhotoNoteAndDeleteAllClearsOnlyTheArchive()
    {
        Notas(4);
        // Each note's current ORDEN is passed as 5 - id, which is 4, 3, 2 for ids 1 to 3.
        foreach (int id in new[] { 1, 2, 3 }) Run(GESTION_JS.archivar(id, 5 - id));
        string foto = Path.Combine(DataDir, "PHOTO_00002.jpg");
        File.WriteAllText(foto, "jpg");

        Run(GESTION_JS.BORRARONE(2, 2, 0));
        Assert.False(File.Exists(foto));
        // With note 2 gone, the archived notes 1 and 3 close the gap and end at ORDEN 2 and 1.
        Assert.Equal(new[] { 2, 1 }, Orden(1));

        Run(GESTION_JS.BORRARALL());
        Assert.Empty(Orden(1));
        Assert.Equal(new[] { 1 }, Orden(0));
    }

    [Fact]
    public void PromoCodeCountsAsRedeemedTheSecondTime()
    {
        Assert.False(GESTION_JS.CHECKCODE(7, 1, 100));
        Assert.True(GESTION_JS.CHECKCODE(7, 1, 100));
        // The same code with a different second argument counts as new again.
        Assert.False(GESTION_JS.CHECKCODE(7, 2, 100));
    }
}
