/*
 * Tests the backup job end to end: app state made by other jobs is saved from the menu, restored
 * into an empty data folder, and the account is signed out. A second test runs the restore
 * coroutines one by one against an empty drive. The BACKUP component made in the constructor
 * drives only that second test, and Cell reads one value straight from the notes database.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class BackupTests : EngineTest
{
    readonly BACKUP drive;

    public BackupTests() { drive = new GameObject("MENU").AddComponent<BACKUP>(); }

    /// <summary>
    /// Starts each coroutine on the BACKUP component and gives it one engine step before the next
    /// one starts, so the steps begin in the order given.
    /// </summary>
    void Run(params IEnumerator[] steps)
    {
        foreach (var s in steps) { drive.StartCoroutine(s); Engine.Step(); }
    }

    /// <summary>
    /// Puts the expression in as an alias V and returns its first row as text, so a WHERE clause
    /// can ride along in the from argument.
    /// </summary>
    static string Cell(string what, string from) => GESTION_JS.cargarbd().ExecuteQuery("SELECT " + what + " AS V FROM " + from).Rows[0]["V"].ToString();

    [Fact]
    public void ABackupFromTheMenuComesBackIntoAFreshDataFolderAndRevokeSignsOut()
    {
        // A 512-character MATRIZ value, so the test can see that a whole custom design survives
        // the round trip.
        string design = string.Concat(System.Linq.Enumerable.Repeat("03", 256));
        Host.Start();
        foreach (var c in new[] { "tap BUTTON_NEW", "type InputField_0 it's milk", "type InputField_1 2 % off", "tap BUTTON_SAVE", "wait 1" }) Host.Run(c);
        // The photo, the eighth custom design, a bought magnet and the coins, as their own jobs leave them.
        GESTION_JS.cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ID_HOJA=0 WHERE ID=1");
        GESTION_JS.cargarbd().ExecuteNonQuery("UPDATE CUSTOM SET MATRIZ=$0 WHERE ID=7", design);
        File.WriteAllBytes(Path.Combine(DataDir, "PHOTO_00001.jpg"), new byte[] { 1, 2, 3 });
        PlayerPrefs.SetInt("KEY_1_40", 1);
        VAR_STATIC.MEMOCOIN = 777;
        // The language is changed before the backup is saved, so the restore can be checked for
        // bringing that choice back.
        foreach (var c in new[] { "tap BUTTON_MENU", "wait 1", "tap MENU_IDIOMA", "tap IDIOMA_5", "wait 1", "tap BACKUP_HEADERSAVE", "tap BACKUP_SAVE1", "wait 5" }) Host.Run(c);
        Assert.Contains(PlayerPrefs.GetString("BACKUP_FECHA"), Host.Look("TB_BACKUP_8"));

        var fresh = Path.Combine(DataDir, "fresh");
        // Restarting with DATA_DIR pointed at an empty subfolder makes the load work like a first
        // install.
        Environment.SetEnvironmentVariable("DATA_DIR", fresh);
        Host.Start();
        foreach (var c in new[] { "tap BUTTON_MENU", "tap BACKUP_HEADERLOAD", "tap BACKUP_LOAD1", "wait 15" }) Host.Run(c);
        // The coins set through VAR_STATIC.MEMOCOIN come back stored under KEY_6_1.
        Assert.Equal(777, PlayerPrefs.GetInt("KEY_6_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("KEY_1_40"));
        Assert.Equal(design, Cell("MATRIZ", "CUSTOM WHERE ID=7"));
        Assert.Equal("it's milk 0", Cell("TITULO || ' ' || ID_HOJA", "NOTAS"));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(fresh, "PHOTO_00001.jpg")));

        Host.Start();
        Assert.Contains("it's milk", Host.Look("NOTE_1/TB_lite"));
        Assert.Equal("IT 1", GESTION_JS.IDIOM[1]); // the backed-up language
        foreach (var c in new[] { "tap BUTTON_MENU", "tap BACKUP_HEADERLOAD", "tap BACKUP_REVOKE" }) Host.Run(c);
        Assert.Equal("", PlayerPrefs.GetString("BACKUP_CUENTA"));
        Assert.Null(GoogleDrive.account);
    }

    [Fact]
    public void RestoreFromAnEmptyDriveFindsNoFile()
    {
        Run(drive.InitGoogleDrive(), drive.ImportText(), drive.ImportNOTAS());
        // The default of 1 means this passes only if the import wrote NOFILE as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("NOFILE", 1));
        Assert.False(PlayerPrefs.HasKey("tempnumnota"));
    }
}
