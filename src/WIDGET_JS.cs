/*
 * Renders a note into a 512×512 PNG in persistentDataPath under an id, and deletes that file
 * again. capturar_W sets the note's background sprites, colour, text, photo, tilt and icon, then
 * switches the camera object on. It renders the scene into a temporary RenderTexture, copies it
 * into a Texture2D and encodes it as PNG. It writes the result to the path from ScreenShotName and
 * switches the camera off. Borrar builds the same W_ name to remove the file.
 */
using CatlikeCoding.TextBox;
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class WIDGET_JS : MonoBehaviour
{
    public int ID_NOTA;

    public GameObject GO_CAMARA;

    public Camera CAMARA;

    public GameObject FONDO_NOTA1;

    public GameObject FONDO_NOTA2;

    public GameObject GO_ICONO;

    public GameObject GO_NOTA;

    public SpriteRenderer FOTO;

    public TextBox TB;

    private RenderTexture rt;

    private Texture2D screenShot;

    private byte[] bytes;

    private string filename;

    private Color Colornota;

    public WIDGET_JS()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    /// <summary>
    /// Only persistentDataPath fills a placeholder; ID 42 gives persistentDataPath/W_00042.png.
    /// </summary>
    public new string ScreenShotName(int width, int height, int ID)
    {
        return string.Format("{0}/W_" + ID.ToString("D5") + ".png", Application.persistentDataPath, width, height, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }

    public new void capturar_W(int OPEN, string TITULO, string MENSAJE, int HOJA, int ICONO, int COLOR, int FONT, int C_FONT, int Alig)
    {
        float d_t = 0.55f;
        Debug.Log("capturar_W" + ICONO);
        GO_CAMARA.SetActive(true);
        // HOJA 0 shows the photo stored for OPEN and keeps the text box to height 2, lower on the
        // note. Any other HOJA clears the photo and allows height 6 nearer the top.
        if (HOJA == 0)
        {
            TB.maxHeight = 2;
            Vector3 textPosition = TB.gameObject.transform.localPosition;
            textPosition.y = -1.78f;
            TB.gameObject.transform.localPosition = textPosition;
            FOTO.sprite = PASTE_CUSTOM.CARGARFOTO(OPEN);
        }
        else
        {
            FOTO.sprite = null;
            TB.maxHeight = 6;
            Vector3 textPosition = TB.gameObject.transform.localPosition;
            textPosition.y = 3.13f;
            TB.gameObject.transform.localPosition = textPosition;
        }
        ((SpriteRenderer)this.FONDO_NOTA1.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_hojas(false, 1, HOJA);
        ((SpriteRenderer)this.FONDO_NOTA2.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_hojas(false, 3, HOJA);
        this.Colornota = COLOR_ARRAY.SELECT(COLOR);
        ((SpriteRenderer)this.FONDO_NOTA1.GetComponent(typeof(SpriteRenderer))).color = this.Colornota;
        ((SpriteRenderer)this.FONDO_NOTA2.GetComponent(typeof(SpriteRenderer))).color = this.Colornota;
        TB.alignmentm(Alig);
        TB.newtextolite(TITULO, MENSAJE);
        TB.mifuente2(FONT, COLOR_ARRAY.SELECTFONT(C_FONT, COLOR));

        // Writes the quaternion's z component directly with a value within ±0.035, giving each
        // capture a slight random tilt.
        Quaternion rotation = GO_NOTA.transform.rotation;
        rotation.z = UnityEngine.Random.Range(-0.035f, 0.035f);
        GO_NOTA.transform.rotation = rotation;
        // ICONO 0 hides the icon. Values below 499 use the atlas sprite at scale 0.55. Others load
        // custom image ICONO - 500 at scale 0.36; for example, 503 loads custom 3.
        if (ICONO == 0)
            GO_ICONO.SetActive(false);
        else
        {
            if (ICONO < 499)
            {
                d_t = 0.55f;
                GO_ICONO.SetActive(true);
                ((SpriteRenderer)GO_ICONO.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(ICONO, 1, "i" + ICONO);
            }
            else
            {
                d_t = 0.36f;
                GO_ICONO.SetActive(true);
                ((SpriteRenderer)GO_ICONO.GetComponent(typeof(SpriteRenderer))).sprite = PASTE_CUSTOM.GETCUSTOM(ICONO - 500);
            }
            GO_ICONO.transform.localScale = new Vector3(d_t, d_t, d_t);
        }
        // The camera draws into rt, which is made active so ReadPixels can copy it. Target and
        // active are reset to null before rt is destroyed.
        rt = new RenderTexture(512, 512, 24, RenderTextureFormat.ARGB32);
        CAMARA.targetTexture = rt;
        screenShot = new Texture2D(512, 512, TextureFormat.ARGB32, true);
        CAMARA.Render();
        RenderTexture.active = rt;
        screenShot.ReadPixels(new Rect(0, 0, 512, 512), 0, 0);
        CAMARA.targetTexture = null;
        RenderTexture.active = null;
        UnityEngine.Object.Destroy(rt);
        bytes = screenShot.EncodeToPNG();
        UnityEngine.Object.Destroy(screenShot);
        filename = ScreenShotName(512, 512, OPEN);
        // Writing the same OPEN id again replaces the earlier image.
        System.IO.File.WriteAllBytes(filename, bytes);
        GO_CAMARA.SetActive(false);
    }

    /// <summary>
    /// Uses the same name pattern as ScreenShotName; a missing file is simply skipped.
    /// </summary>
    public new void Borrar(int id)
    {
        string path = Application.persistentDataPath;
        FileInfo file = new FileInfo(path + "/W_" + id.ToString("D5") + ".png");
        if (file.Exists)
            file.Delete();
    }
}
