/*
 * Builds a 16 by 16 grid of pixel and shadow objects for a custom magnet. The colours come from
 * row id_iman_custom of PIXEL_INPUT.COLOR_CUSTOM, where the value 16 marks an empty cell. Start
 * reads the note id from the parent's name and starts cargar_iman. cargar_iman waits until
 * GESTION_JS reports the data loaded, then creates all 256 pairs. Update calls cambiar_iman, which
 * recolours the existing objects, when the magnet id changes or when editing of this magnet ends.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class IMAN_PIXEL : MonoBehaviour
{
    public int id_iman_custom;
    public int old_id_iman_custom;
    public GameObject NOTA_PADRE;
    public GameObject PIXEL_HERE;
    public GameObject Pixel;
    public GameObject Sombra;
    public MINIPIXEL minipixel;
    public int id_nota;
    public int linea;
    public int pos;
    public bool EDITANDO;
    public SpriteRenderer[] SPRITE_Pixel;
    public GameObject[] SPRITE_Pixel_s;
    public GameObject[] MESH_Pixel;

    public IMAN_PIXEL() {
        // linea starts at -1 because the first cell of the grid bumps it to row 0. The arrays hold
        // 256 entries, one per cell of the 16 by 16 grid.
        linea = -1;
        SPRITE_Pixel = new SpriteRenderer[256];
        SPRITE_Pixel_s = new GameObject[256];
        MESH_Pixel = new GameObject[256];
    }

    public virtual void Start() {
        // The second underscore-separated part of the parent name is the note id, so a name like
        // "nota_12" gives 12.
        string[] partes = NOTA_PADRE.name.Split(new char[] {'_'});
        id_nota = UnityBuiltins.parseInt(partes[1]);
        old_id_iman_custom = id_iman_custom;
        StartCoroutine(cargar_iman());
        if ((INPUT_A.OPEN == id_nota)) {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -0.6f);
        } else {
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -0.6f);
        }
    }

    public virtual void Update() {
        if ((old_id_iman_custom != id_iman_custom)) {
            // cambiar_iman recolours the 256 objects made by cargar_iman rather than creating new
            // ones.
            cambiar_iman();
            old_id_iman_custom = id_iman_custom;
            Debug.Log("cambiar iman");
        }
        // EDITANDO stays true while this magnet is being edited. On the first frame edit_id
        // differs, the grid is redrawn once to pick up the edits.
        if ((PIXEL_INPUT.edit_id == id_iman_custom)) {
            EDITANDO = true;
        } else if (EDITANDO) {
            EDITANDO = false;
            cambiar_iman();
        }
    }

    public virtual void cambiar_iman() {
        for (int int_p = 0; int_p < 256; int_p++) {
            // Empty cells are hidden, and filled cells use sprite "pp_<colour>_lite", so colour 5
            // gives "pp_5_lite".
            if ((PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p] == 16)) {
                MESH_Pixel[int_p].SetActive(false);
            } else {
                SPRITE_Pixel[int_p].sprite = ATLAS.SPRITE(1, RuntimeServices.op_Addition(RuntimeServices.op_Addition("pp_", PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p]), "_lite"));
                MESH_Pixel[int_p].SetActive(true);
            }
            SPRITE_Pixel_s[int_p].SetActive(tienesombra(int_p, PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p]));
        }
    }

    public virtual System.Collections.IEnumerator cargar_iman() {
        // Polls every 0.2 s and requests a load only when none is pending, so repeated polls do
        // not start duplicate loads.
        while (!GESTION_JS.CARGACUSTOM[id_iman_custom]) {
            if (!GESTION_JS.CARGACUSTOM_PETICION[id_iman_custom]) {
                StartCoroutine(GESTION_JS.cargariconobd(id_iman_custom));
            }
            yield return new WaitForSeconds(0.2f);
        }
        float scalepixel = 0;
        float scalepixel_s = 0;
        float proporcionpixel = 0;
        float ajustepixel = 0;
        float poscus = 0;
        float poscus2 = 0;
        // The open note uses wider spacing (0.12 against 0.055) and mirrored offsets.
        if ((INPUT_A.OPEN == id_nota)) {
            scalepixel = 0.34f;
            proporcionpixel = 0.12f;
            ajustepixel = 0.012f;
            scalepixel_s = 0.32f;
            poscus = 0.25f;
            poscus2 = -0.25f;
        } else {
            poscus2 = 0.1f;
            poscus = -0.1f;
            scalepixel = 0.34f;
            scalepixel_s = 0.32f;
            proporcionpixel = 0.055f;
            ajustepixel = -0.004f;
        }
        for (int int_p = 0; int_p < 256; int_p++) {
            // Every 16 cells pos resets and linea advances, so cell int_p sits at column int_p %
            // 16 and row int_p / 16; cell 17 is row 1, column 1.
            if ((int_p % 16 == 0)) {
                pos = 0;
                linea = linea + 1;
            }
            // Columns move right by proporcionpixel and rows move down, so row 0 is the top. On a
            // closed note, the pixel in column 2 lands at x + 0.1 - 0.34 + 0.11 = x - 0.13. The
            // shadow sits 0.1 further along z.
            SPRITE_Pixel_s[int_p] = (GameObject)Instantiate(Sombra, new Vector3(poscus2 + transform.position.x - scalepixel_s + ajustepixel + proporcionpixel * pos, poscus + transform.position.y + scalepixel_s - ajustepixel - linea * proporcionpixel, transform.position.z + 0.1f), Quaternion.identity);
            // Both objects become siblings under PIXEL_HERE's parent rather than children of this
            // object.
            SPRITE_Pixel_s[int_p].transform.parent = PIXEL_HERE.transform.parent;
            MESH_Pixel[int_p] = (GameObject)Instantiate(Pixel, new Vector3(poscus2 + transform.position.x - scalepixel + proporcionpixel * pos, poscus + transform.position.y + scalepixel - linea * proporcionpixel, transform.position.z), Quaternion.identity);
            MESH_Pixel[int_p].name = RuntimeServices.op_Addition("pixel_hoja", (int_p + 1));
            MESH_Pixel[int_p].transform.parent = PIXEL_HERE.transform.parent;
            SPRITE_Pixel_s[int_p].transform.localScale = new Vector3(scalepixel, scalepixel, scalepixel);
            MESH_Pixel[int_p].transform.localScale = new Vector3(scalepixel, scalepixel, scalepixel);
            SPRITE_Pixel[int_p] = (SpriteRenderer)MESH_Pixel[int_p].transform.gameObject.GetComponent(typeof(SpriteRenderer));
            pos = pos + 1;
            if ((PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p] == 16)) {
                MESH_Pixel[int_p].SetActive(false);
            } else {
                SPRITE_Pixel[int_p].sprite = ATLAS.SPRITE(1, RuntimeServices.op_Addition(RuntimeServices.op_Addition("pp_", PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p]), "_lite"));
                MESH_Pixel[int_p].SetActive(true);
            }
            SPRITE_Pixel_s[int_p].SetActive(tienesombra(int_p, PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p]));
        }
        // Writes a random value from -0.1 to 0.1 into the rotation quaternion's z component,
        // keeping x, y and w.
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, UnityEngine.Random.Range(-0.1f, 0.1f), transform.rotation.w);
    }

    /// <summary>
    /// Empty cells never get a shadow. A filled cell gets one when it is on any border of the grid
    /// or when any of its four neighbours is empty. Cell 17 with cell 18 empty returns true, and a
    /// filled cell surrounded by filled cells returns false. Border cells return before the
    /// neighbour lookups, so int_p ± 1 and int_p ± 16 stay within 0 to 255.
    /// </summary>
    public virtual bool tienesombra(int int_p, int col_p) {
        return ((col_p != 16) ? !((int_p < 16) && (col_p != 16)) ? !((int_p > 240) && (col_p != 16)) ? !((int_p % 16 == 15) || (int_p % 16 == 0 && col_p != 16)) ? !((PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p + 1] == 16) || PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p - 1] == 16) ? !(PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p + 16] == 16 || PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p - 16] == 16) ? 0 : 1 : 1 : 1 : 1 : 1 : 0) != 0;
    }
}
