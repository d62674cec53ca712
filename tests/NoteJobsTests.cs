/*
 * Plays the note jobs through Host commands, as a user would, and checks the NOTAS rows, the notes
 * on the board and files in the data folder. The helpers read columns from the database, list the
 * board in reading order and check that the engine logged no exceptions. Host.Start is called
 * again in several tests to show that state comes back from the database after a restart.
 * StartWith makes notes whose ORDEN runs opposite to their ID.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The note jobs from the start, through typed commands.</summary>
public class NoteJobsTests : EngineTest
{
    static void Do(params string[] lines) { foreach (var l in lines) Host.Run(l); }

    /// <summary>
    /// Single throws unless exactly one note has that ID.
    /// </summary>
    static object Col(int id, string col) => GESTION_JS.cargarbd().ExecuteQuery("SELECT " + col + " FROM NOTAS WHERE ID=$0", id).Rows.Single()[col];

    /// <summary>
    /// Joins each row's values with commas and the rows with spaces, in ID order. For example two
    /// notes give "1,0 2,1".
    /// </summary>
    static string Notas(string cols) => string.Join(" ", GESTION_JS.cargarbd().ExecuteQuery("SELECT " + cols + " FROM NOTAS ORDER BY ID").Rows.Select(r => string.Join(",", r.Values)));

    static void NoErrors() => Assert.Empty(Engine.Exceptions);

    /// <summary>
    /// Find throws a null reference error if no object has that name.
    /// </summary>
    static NOTAS_JS Nota(string name) => GameObject.Find(name).GetComponent<NOTAS_JS>();

    /// <summary>The notes as the board shows them: rows from the top, each row left to right.</summary>
    static string Board(string prefix) => string.Join(" ", Engine.Roots().SelectMany(r => r.GetComponentsInChildren<NOTAS_JS>())
        .Where(n => n.name.StartsWith(prefix)).OrderBy(n => -System.Math.Round(n.transform.position.y)).ThenBy(n => n.transform.position.x).Select(n => n.name));

    /// <summary>Starts past the tutorial and writes notes 1..n ("n1", "n2"...): note n ends at ORDEN 1.</summary>
    static void StartWith(int n)
    {
        Host.Start();
        Do("tap BUTTON_NOTUTO");
        for (int i = 1; i <= n; i++) Do("tap BUTTON_NEW", "wait 1", "type InputField_0 n" + i, "tap BUTTON_SAVE", "wait 1");
    }

    [Fact]
    public void NewNoteIsSavedComesBackAfterARestartAndReopensForEditing()
    {
        Host.Start();
        Do("tap BUTTON_NEW", "wait 1", "type InputField_0 Milk", "type InputField_1 two bottles", "tap BUTTON_SAVE", "wait 1");
        // ID 1, TIPO 0 and ESTADO 0: a plain note on the board.
        Assert.Equal("1,0,0,Milk,two bottles", Notas("ID, TIPO, ESTADO, TITULO, MENSAJE"));

        Host.Start();
        // The small view shows the title and message on two lines.
        Assert.Equal("Milk\ntwo bottles", Nota("NOTE_1").TB_lite.text);
        Do("tap NOTE_1", "wait 1", "type InputField_1 three", "tap BUTTON_SAVE", "wait 1");
        Assert.Equal("three", Col(1, "MENSAJE"));

        Do("tap BUTTON_NEW", "wait 1", "type InputField_1 eggs", "tap BUTTON_SAVE", "wait 1", "tap NOTE_2", "wait 1");
        Assert.Equal("", Col(2, "TITULO"));
        // With no title saved, the big view shows a heading from IDIOM in its place while TITULO
        // stays empty.
        Assert.Equal("EN 62\neggs", Nota("NOTE_2").TB_big.text);
        NoErrors();
    }

    [Fact]
    public void StyleIsSavedInItsColumnsAndALockedItemShowsItsPadlock()
    {
        StartWith(1);
        int color = (int)Col(1, "ID_COLOR") == 3 ? 4 : 3; // a new note has a random colour; tapping the note's own colour clears it
        Do("tap NOTE_1", "wait 1", "tap ICONONOTA_0", "wait 1", "tap IMAN_2", "tap BUTTON_BACKEDIT", "wait 1", "tap BUTTON_STYLE", "wait 1", "tap HOJA_2", "tap COLOR_" + color,
            "tap BUTTON_BACKEDIT", "wait 1", "tap BUTTON_FONT", "wait 1", "tap FUENTE_2", "tap BUTTON_BACKEDIT", "wait 1", "tap BUTTON_COLORFONT", "tap BUTTON_SIZE+",
            "tap BUTTON_ALIG", "tap EFECTO_1", "tap BUTTON_SAVE", "wait 1");
        // Magnet 2, sheet 2, the chosen colour, font 2, font colour 1, size 0.25, alignment 1 and
        // effect 1 are each stored in their own column.
        Assert.Equal($"2,2,{color},2,1,0.25,1,1", Notas("ID_IMAN, ID_HOJA, ID_COLOR, ID_FUENTE, C_FONT, round(SIZE, 2), ALIG, EFECTO"));

        Do("tap NOTE_1", "wait 1");
        // For each of the magnet, sheet and font pickers, this taps the first visible price
        // marker's item. That opens panel type 0 instead of applying the item.
        foreach (var (open, kind) in new[] { ("ICONONOTA_0", "COSTEIMAN_"), ("BUTTON_STYLE", "COSTEHOJA_"), ("BUTTON_FONT", "COSTEFONT_") })
        {
            Do("tap " + open, "wait 1");
            var padlock = Engine.Roots().SelectMany(r => r.GetComponentsInChildren<Transform>()).First(t => t.name.StartsWith(kind) && t.gameObject.activeInHierarchy);
            Do("tap " + padlock.parent.name, "wait 1");
            Assert.Equal(0, PANEL_JS.tipopanel);
            Do("tap BUTTON_SALIRPANEL", "wait 1", "tap BUTTON_BACKEDIT", "wait 1");
        }
        Do("tap BUTTON_SAVE", "wait 1");
        // The locked items were not applied, so the saved style keeps its earlier values.
        Assert.Equal("2,2,2", Notas("ID_IMAN, ID_HOJA, ID_FUENTE"));
        NoErrors();
    }

    [Fact]
    public void DragOntoAnotherNoteReordersTheBoardAndItHoldsAfterARestart()
    {
        StartWith(3);
        // Before the drag the notes had ORDEN 3,2,1 by ID. Note 3 dropped on note 1's place takes
        // ORDEN 3, and notes 1 and 2 move up to 2 and 1.
        Do("drag NOTE_3 NOTE_1", "wait 1");
        Assert.Equal("1,2 2,1 3,3", Notas("ID, ORDEN"));
        // The board follows ORDEN, so ORDEN 1 comes first.
        Assert.Equal("NOTE_2 NOTE_1 NOTE_3", Board("NOTE_"));
        Host.Start();
        Assert.Equal("NOTE_2 NOTE_1 NOTE_3", Board("NOTE_"));
        NoErrors();
    }

    [Fact]
    public void ArchiveRestoreDeleteOneAndDeleteAllKeepEstadoOrdenAndTheBoard()
    {
        StartWith(3);
        Do("tap NOTE_2", "wait 1", "tap BUTTON_AARCHIVO", "wait 1");
        // Note 2 moves to the archive at ORDEN 1. The board closes up to note 3 at 1 and note 1 at
        // 2.
        Assert.Equal("1,0,2 2,1,1 3,0,1", Notas("ID, ESTADO, ORDEN"));
        Assert.Equal("NOTE_3 NOTE_1", Board("NOTE_"));

        Do("tap NOTE_3", "wait 1", "tap BUTTON_AARCHIVO", "wait 1", "tap NOTE_1", "wait 1", "tap BUTTON_AARCHIVO", "wait 1");
        Host.Start(); // the archive opens on the archived notes loaded at start
        Do("tap BUTTON_ARCHIVOS", "wait 1", "tap ARCHIVO_2", "wait 1", "tap BUTTON_RECO", "wait 1");
        // Restoring note 2 puts it back on the board at ORDEN 1, and the two archived notes are
        // renumbered 1 and 2.
        Assert.Equal("1,1,1 2,0,1 3,1,2", Notas("ID, ESTADO, ORDEN"));
        Assert.Equal("ARCHIVO_1 ARCHIVO_3", Board("ARCHIVO_"));

        Do("tap ARCHIVO_1", "wait 1", "tap BUTTON_DELE", "wait 2");
        Assert.Equal("2,0,1 3,1,1", Notas("ID, ESTADO, ORDEN"));
        Assert.Equal("ARCHIVO_3", Board("ARCHIVO_"));

        Do("tap BUTTON_DELETEALL", "wait 1", "tap BUTTON_OKPANEL", "wait 2");
        Assert.Equal("2,0,1", Notas("ID, ESTADO, ORDEN"));
        Assert.Equal("", Board("ARCHIVO_"));
        Do("tap BUTTON_NOTAS", "wait 1");
        Assert.Equal("NOTE_2", Board("NOTE_"));
        NoErrors();
    }

    [Fact]
    public void ReminderIsScheduledAndSavedDeletedAndClearedAtStartOnceItHasPassed()
    {
        Phone.picked = null;
        Phone.notifications.Clear();
        StartWith(2);
        Do("tap NOTE_1", "wait 1", "tap BUTTON_EVENT", "wait 1", "pick 2099-01-02 10:30", "tap BUTTON_OKPANEL", "wait 1");
        int push = (int)Col(1, "ID_PUSH");
        Assert.Equal("2099-01-02 10:30:00", Col(1, "EVENTO"));
        // The phone notification is stored under the ID_PUSH saved with the note.
        Assert.Equal("2099-01-02 10:30:00 | n1 | ", Phone.notifications[push]);

        Do("tap BUTTON_EVENT", "wait 1", "tap BUTTON_NOOKPANEL", "wait 1");
        // Cancelling the reminder clears EVENTO and sets ID_PUSH back to -1.
        Assert.Equal("NULL,-1 NULL,-1", Notas("EVENTO, ID_PUSH"));
        Assert.Empty(Phone.notifications);

        // The picked date sits in Phone.picked until the next pick, so this past date answers the
        // following picker.
        Do("pick 2020-01-02 10:30", "tap BUTTON_EVENT", "wait 1", "tap BUTTON_OKPANEL", "wait 1");
        Assert.Equal("2020-01-02 10:30:00", Col(1, "EVENTO"));
        // The next note's picker waits for its own answer.
        Do("tap BUTTON_SAVE", "wait 1", "tap NOTE_2", "wait 1", "tap BUTTON_EVENT", "wait 1", "pick 2099-11-12 21:05", "tap BUTTON_OKPANEL", "wait 1");
        push = (int)Col(2, "ID_PUSH");
        Assert.Equal("2099-11-12 21:05:00 | n2 | ", Phone.notifications[push]);
        Host.Start();
        // At restart the passed reminder of note 1 is cleared, and note 2's future one keeps its
        // push id.
        Assert.Equal($"NULL,-1 2099-11-12 21:05:00,{push}", Notas("EVENTO, ID_PUSH"));
        // Phone.picked is static, so it is cleared here for the tests after this one.
        Phone.picked = null;
        NoErrors();
    }

    [Fact]
    public void ShareHandsThePortraitOrTheSquareImageToThePhoneAndTheFirstPays50Coins()
    {
        StartWith(1);
        int coins = VAR_STATIC.MEMOCOIN;
        Do("tap NOTE_1", "wait 1", "tap BUTTON_SHARE", "wait 1", "tap BUTTON_OKPANEL", "wait 7");
        // Offset 16 and 20 of a PNG are the IHDR width and height, big endian. The default share
        // gives an 880 by 1440 portrait.
        Assert.Equal("880x1440", PngSize());
        Assert.EndsWith(GESTION_JS.IDIOM[73] + "\n" + VAR_STATIC.URL_MARKET_WEB, File.ReadAllText(Path.Combine(DataDir, "shared.txt")));
        Assert.Equal(coins + 50, VAR_STATIC.MEMOCOIN);

        Assert.Null(GameObject.Find("MARCO"));
        Do("tap BUTTON_SHARE", "wait 1", "tap BUTTON_OKPANEL-I", "wait 8");
        Assert.Equal("1280x1280", PngSize());
        Assert.NotNull(GameObject.Find("MARCO"));
        // The second share adds no coins, so only the first one pays.
        Assert.Equal(coins + 50, VAR_STATIC.MEMOCOIN);
        Assert.Contains("GO_PANEL_2: inactive", Host.Look("GO_PANEL_2")); // a share that pays nothing closes its panel too
        NoErrors();
    }

    [Fact]
    public void SavingANoteWritesItsWidgetImageAndArchivingRemovesIt()
    {
        StartWith(1);
        var widget = Path.Combine(DataDir, "W_00001.png");
        // The widget image is written as soon as the note is saved.
        Assert.True(new FileInfo(widget).Length > 0);
        // A custom magnet after a capture without one shows on the widget.
        Do("tap NOTE_1", "wait 1", "tap ICONONOTA_0", "wait 1", "tap IMAN_" + GameObject.Find("NOTE_1").GetComponent<NOTAS_JS>().BD_icono, "wait 1", "tap BUTTON_BACKEDIT", "wait 1", "tap BUTTON_SAVE", "wait 2");
        Assert.Contains("GO_ICONO: inactive", Host.Look("GO_ICONO"));
        Do("tap NOTE_1", "wait 1", "tap ICONONOTA_0", "wait 1", "tap BUTTON_IMAN-", "wait 1", "tap IMANCUSTOM_500", "wait 1", "tap BUTTON_SAVE", "wait 2");
        Assert.Contains("GO_ICONO: active", Host.Look("GO_ICONO"));
        Do("tap NOTE_1", "wait 1", "tap BUTTON_AARCHIVO", "wait 1");
        // Archiving the note deletes its widget image.
        Assert.False(File.Exists(widget));
        NoErrors();
    }

    string PngSize()
    {
        var b = File.ReadAllBytes(Path.Combine(DataDir, "shared.png"));
        return System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(16)) + "x" + System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(20));
    }
}
