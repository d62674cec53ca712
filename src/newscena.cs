/*
 * Runs the photo editing scene: on load it frees unused memory and opens the gallery. Each mouse
 * press then raycasts from the pointer and acts on the named button it hits. Leaving returns to
 * memocool, and the crop button first saves the photo and detaches the note in the database.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class newscena : MonoBehaviour
{
    public onimage_externa mostarfoto = null;
    Ray ray = default(Ray);
    RaycastHit rayHitInfo = default(RaycastHit);
    string queHeTocado = null;
    public Vector2 miraton = Vector2.zero;
    public JS_FOTO JS_FOTO = null;
    public int newhoja = 0;
    public virtual void Start()
    {
        // While KEY_6_5 is 0, TEMPLITE follows KEY_6_4.
        if (PlayerPrefs.GetInt("KEY_6_5") == 0)
        {
            Debug.Log("cargar temp");
            PlayerPrefs.SetInt("TEMPLITE", PlayerPrefs.GetInt("KEY_6_4"));
        }
        GC.Collect();
        Resources.UnloadUnusedAssets();
        mostarfoto.CARGARGALERIA();
    }
    public virtual IEnumerator input_image()
    {
        ray = Camera.main.ScreenPointToRay(miraton);
        if (Physics.Raycast(ray, out rayHitInfo))
        {
            queHeTocado = RuntimeServices.op_Addition(string.Empty, rayHitInfo.collider.gameObject.name);
            var s = queHeTocado;
            // guardarnota has no yield, so it runs fully when called and returns null; yielding
            // that result only waits one frame before the reload.
            if (s == "BUTTON_SALIRPANEL") { MARCO_JS.delete = false; Application.LoadLevel("memocool"); } else if (s == "BUTTON_RECORTA") { yield return guardarnota(); MARCO_JS.delete = false; Application.LoadLevel("memocool"); } else if (s == "BUTTON_ROTAR90") mostarfoto.ROTAR();
        }
    }
    public virtual IEnumerable guardarnota()
    {
        var appDataPath = Application.persistentDataPath;
        // Any older photo for the open note is deleted first; note 42 uses PHOTO_00042.jpg under
        // the persistent data path.
        System.IO.FileInfo f1 = new System.IO.FileInfo(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(appDataPath, "/PHOTO_"), INPUT_A.OPEN.ToString("D5")), ".jpg"));
        if (f1.Exists)
            f1.Delete();
        // A negative sheet id is kept; zero or a positive id becomes 0.
        if (INPUT_A.OPEN_hoja < 0)
            newhoja = INPUT_A.OPEN_hoja;
        else
            newhoja = 0;
        string sqlQuery = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("UPDATE `NOTAS` SET `ID_IMAN`=0,`ID_HOJA`=", newhoja), " WHERE `ID`="), INPUT_A.OPEN), " ");
        JS_FOTO.capturar(INPUT_A.OPEN);
        GESTION_JS.cargarbd().ExecuteNonQuery(sqlQuery);
        INPUT_A.notas_JS.BD_hoja = 0;
        return null;
    }
    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            miraton = (Vector2)Input.mousePosition;
            StartCoroutine(input_image());
        }
    }
}
