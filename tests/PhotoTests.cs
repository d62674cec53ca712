using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PhotoTests : EngineTest
{
    [Fact]
    public void GalleryPictureIsLoadedTurnedCapturedAndLoadedBackForTheNote()
    {
        var picture = Path.Combine(DataDir, "picked.png");
        File.WriteAllBytes(picture, new Texture2D(300, 250).EncodeToPNG());
        Environment.SetEnvironmentVariable("GALLERY_PICTURE", picture);
        try
        {
            var go = new GameObject("FOTO");
            var image = go.AddComponent<SpriteRenderer>();
            var foto = go.AddComponent<onimage_externa>();
            foto.CARGARGALERIA();
            Assert.Equal(300f, image.sprite.rect.width);
            Assert.Equal(2f, onimage_externa.scala);
            foto.ROTAR();
            Assert.Equal(90f, go.transform.localEulerAngles.z, 3);

            var js = new GameObject("JS_FOTO").AddComponent<JS_FOTO>();
            js.GO_CAMARA = new GameObject("CAMARA_FOTO");
            js.CAMARA = js.GO_CAMARA.AddComponent<Camera>();
            js.capturar(42);
            Assert.Equal(600f, PASTE_CUSTOM.CARGARFOTO(42).rect.width);
        }
        finally { Environment.SetEnvironmentVariable("GALLERY_PICTURE", null); }
    }
}
