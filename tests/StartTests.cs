/*
 * Checks that a first start, with the SYSTEM_LANGUAGE environment variable set to German, stores
 * the expected PlayerPrefs values, creates memocool.db in DataDir and builds the main scene. It
 * then checks that a second start on the same prefs counts up SESION and reloads the language
 * table.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
    [Fact]
    public void FirstStartBuildsTheMainSceneInTheSystemLanguageAndASecondStartFindsIt()
    {
        Environment.SetEnvironmentVariable("SYSTEM_LANGUAGE", "German");
        // The finally clears the variable even if Start throws, so later tests do not see German
        // as the system language.
        try { Host.Start(); } finally { Environment.SetEnvironmentVariable("SYSTEM_LANGUAGE", null); }
        Assert.Equal(1, PlayerPrefs.GetInt("SESION"));
        Assert.Equal(4, PlayerPrefs.GetInt("IDIOMA"));
        Assert.Equal(0, PlayerPrefs.GetInt("FONT"));
        // KEY_6_1 holds the coin balance; a fresh install starts at 500, which TB_SCORE shows
        // below.
        Assert.Equal(500, PlayerPrefs.GetInt("KEY_6_1"));
        Assert.True(File.Exists(Path.Combine(DataDir, "memocool.db")));
        // Each of these objects must exist, so Host.Look must not report none for any of them.
        foreach (var name in new[] { "IMAN_1", "HOJA_1", "FUENTE_1", "FRIGO_1", "BUTTON_NEW" })
            Assert.DoesNotContain("none", Host.Look(name));
        Assert.Null(GameObject.Find("IMAN_1")); // the magnets' screen shows only while choosing one
        Assert.Null(GameObject.Find("LOADING"));
        Assert.Equal(1, GESTION_JS.TUTO[0]);
        Assert.Contains("text \"DE 59\"", Host.Look("OMITIR"));
        Assert.Contains("text \"500\"", Host.Look("TB_SCORE"));
        Assert.Empty(Engine.Exceptions);

        // No reset happens between the two starts, so this start sees the first one's prefs and
        // database.
        Host.Start();
        Assert.Equal(2, PlayerPrefs.GetInt("SESION"));
        Assert.Equal("DE 1", GESTION_JS.IDIOM[1]);
        Assert.Equal(1, GESTION_JS.TUTO[0]);
    }
}
