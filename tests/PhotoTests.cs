/*
 * Runs the photo jobs through Host commands. A PNG written to the data folder and named in
 * GALLERY_PICTURE is the picked or shot picture. The picture is placed, moved, scaled and turned,
 * then cropped onto a note. The tests check the sprite sizes, the PHOTO file and the note's
 * ID_HOJA, and that a restart loads the photo again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PhotoTests : EngineTest
{
    /// <summary>
    /// Reads the sprite's rect width, so the picture size can be checked without pixel data.
    /// </summary>
    static float Width(string name) => GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.rect.width;

    static int Hoja() => (int)GESTION_JS.cargarbd().ExecuteQuery("SELECT ID_HOJA FROM NOTAS WHERE ID=1").Rows[0]["ID_HOJA"];

    [Fact]
    public void AGalleryPictureIsTurnedCroppedOntoTheNoteLoadedAfterARestartAndDeleted()
    {
        var picture = Path.Combine(DataDir, "picked.png");
        // A 300 by 250 picture, so the preview and the saved photo can be told apart by width.
        File.WriteAllBytes(picture, new Texture2D(300, 250).EncodeToPNG());
        var photo = Path.Combine(DataDir, "PHOTO_00001.jpg");
        // The finally block clears the variable, so later Host starts get no picture.
        Environment.SetEnvironmentVariable("GALLERY_PICTURE", picture);
        try
        {
            Host.Start();
            foreach (var c in new[] { "tap BUTTON_NEW", "tap BUTTON_NEWFOTO", "tap BUTTON_FGALERIA", "wait 1" }) Host.Run(c);
            Assert.Equal(300f, Width("mostarfoto"));
            // Leaving the panel without cropping discards the picture and writes no photo file.
            Host.Run("tap BUTTON_SALIRPANEL"); Host.Run("wait 2");
            Assert.Null(GameObject.Find("mostarfoto"));
            Assert.False(File.Exists(photo));
            foreach (var c in new[] { "tap BUTTON_NEWFOTO", "tap BUTTON_FGALERIA", "wait 1", "drag mostarfoto BUTTON_SALIRPANEL", "pinch mostarfoto 100", "tap BUTTON_ROTAR90" }) Host.Run(c);
            Assert.NotEqual(0f, GameObject.Find("mostarfoto").transform.position.x);
            Assert.Equal(2.25f, GameObject.Find("mostarfoto").transform.localScale.x, 3);
            Assert.Equal(90f, GameObject.Find("mostarfoto").transform.localEulerAngles.z, 3);
            // Cropping writes PHOTO_00001.jpg and sets ID_HOJA to 0.
            Host.Run("tap BUTTON_RECORTA"); Host.Run("wait 2");
            Assert.True(File.Exists(photo));
            Assert.Equal(0, Hoja());
        }
        finally { Environment.SetEnvironmentVariable("GALLERY_PICTURE", null); }

        Host.Start();
        Host.Run("wait 1");
        // After a restart the saved photo loads onto the note at width 600.
        Assert.Equal(600f, Width("NOTE_1/FOTO"));
        foreach (var c in new[] { "tap NOTE_1", "wait 1", "tap BUTTON_NEWFOTO", "tap BUTTON_DELETEFOTO", "tap BUTTON_SAVE", "wait 1" }) Host.Run(c);
        Assert.Null(GameObject.Find("NOTE_1/FOTO").GetComponent<SpriteRenderer>().sprite);
        Assert.False(File.Exists(photo));
        // Removing the photo deletes the file and sets ID_HOJA back to 1.
        Assert.Equal(1, Hoja());
    }

    [Fact]
    public void TheCameraPictureIsCroppedOntoTheNoteAndBackingOutChangesNothing()
    {
        var picture = Path.Combine(DataDir, "shot.png");
        File.WriteAllBytes(picture, new Texture2D(300, 250).EncodeToPNG());
        var photo = Path.Combine(DataDir, "PHOTO_00001.jpg");
        Host.Start();
        // With no picture set, the camera gives nothing, and backing out leaves the note's sheet
        // as it was.
        foreach (var c in new[] { "tap BUTTON_NEW", "tap BUTTON_SAVE", "wait 1", "tap NOTE_1", "wait 1", "tap BUTTON_NEWFOTO", "tap BUTTON_FCAMARA", "wait 3", "tap BUTTON_SALIRPANEL", "tap BUTTON_SAVE", "wait 1" }) Host.Run(c);
        Assert.Equal(1, Hoja());
        Environment.SetEnvironmentVariable("GALLERY_PICTURE", picture);
        try
        {
            foreach (var c in new[] { "tap NOTE_1", "wait 1", "tap BUTTON_NEWFOTO", "tap BUTTON_FCAMARA", "wait 3" }) Host.Run(c);
            Assert.Equal(300f, Width("FOTOMARCADA_FOTOMARCADA"));
            foreach (var c in new[] { "tap BUTTON_RECORTA", "wait 2", "tap BUTTON_SAVE", "wait 1" }) Host.Run(c);
        }
        finally { Environment.SetEnvironmentVariable("GALLERY_PICTURE", null); }
        Assert.True(File.Exists(photo));
        Assert.Equal(0, Hoja());
        Assert.Empty(Engine.Exceptions);
        Host.Start();
        Host.Run("wait 1");
        Assert.Equal(600f, Width("NOTE_1/FOTO"));

        // A note to reopen that no longer exists is given up after the wait, and only once.
        PlayerPrefs.SetInt("NOTA_ABIERTA", 7); PlayerPrefs.SetInt("ABRIRNOTA", 8);
        Host.Start();
        Host.Run("wait 70");
        Assert.False(PlayerPrefs.HasKey("NOTA_ABIERTA") || PlayerPrefs.HasKey("ABRIRNOTA"));
        Assert.Empty(Engine.Exceptions);
    }
}
