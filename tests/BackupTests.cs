using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

public class BackupTests : EngineTest
{
    readonly BACKUP drive;

    public BackupTests() { drive = new GameObject("MENU").AddComponent<BACKUP>(); }

    void Run(params IEnumerator[] steps)
    {
        foreach (var s in steps) { drive.StartCoroutine(s); Engine.Step(); }
    }

    [Fact]
    public void BackupComesBackIntoAFreshDataFolderAndRevokeSignsOut()
    {
        // As MENU_JS.SUBIRDATA uploads: 21 fields (coins first, custom design 7 at 9, KEY_6_5 last),
        // then the notes, then the photo of each photo note (ID_HOJA 0).
        var data = new string[21];
        data[0] = "500"; data[9] = "1616"; data[20] = "1";
        var note = new string[1, 16];
        note[0, 0] = "42"; note[0, 3] = "Shopping"; note[0, 4] = "milk\nit's 2 % off"; note[0, 6] = "0";
        File.WriteAllBytes(Path.Combine(DataDir, "PHOTO_00042.jpg"), new byte[] { 1, 2, 3 });
        Run(drive.InitGoogleDrive(), drive.UploadText(data), drive.Uploadnotes(note), drive.UploadFOTO(42));
        string fecha = PlayerPrefs.GetString("BACKUP_FECHA");
        Assert.NotEqual("", PlayerPrefs.GetString("BACKUP_CUENTA"));

        Environment.SetEnvironmentVariable("DATA_DIR", Path.Combine(DataDir, "fresh"));
        Run(drive.InitGoogleDrive(), drive.ImportText(), drive.ImportNOTAS(), drive.IMPORTFOTO(42));
        Assert.Equal(1, PlayerPrefs.GetInt("NOFILE"));
        Assert.Equal(new[] { fecha, "500", "1616", "1" },
            new[] { PlayerPrefs.GetString("TEMP_0"), PlayerPrefs.GetString("TEMP_2"), PlayerPrefs.GetString("TEMP_11"), PlayerPrefs.GetString("TEMP_22") });
        Assert.Equal(1, PlayerPrefs.GetInt("tempnumnota"));
        Assert.Equal("milk\nit's 2 % off", PlayerPrefs.GetString("NOTAS_0_4"));
        Assert.Equal("0", PlayerPrefs.GetString("NOTAS_0_6"));
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(DataDir, "fresh", "PHOTO_00042.jpg")));

        Run(drive.Revoke(), drive.UploadText(new[] { "0" }));
        Assert.Equal("", PlayerPrefs.GetString("BACKUP_CUENTA"));
        Assert.Equal("", PlayerPrefs.GetString("BACKUP_FECHA"));
    }

    [Fact]
    public void RestoreFromAnEmptyDriveFindsNoFile()
    {
        Run(drive.InitGoogleDrive(), drive.ImportText(), drive.ImportNOTAS());
        Assert.Equal(0, PlayerPrefs.GetInt("NOFILE", 1));
        Assert.False(PlayerPrefs.HasKey("tempnumnota"));
    }
}
