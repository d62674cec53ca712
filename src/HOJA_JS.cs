/*
 * Runs one shop sheet whose two halves take sprites from ATLAS by ID_HOJA. Start decides whether
 * the lock overlay block_tienda is shown. Update watches the shared coin count to redraw the lock,
 * and watches PANEL_JS.hojacomprado to run the purchase animation. It also follows
 * INPUT_A.OPEN_hoja to show GO_CHECK on the open sheet.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class HOJA_JS : MonoBehaviour
{
    public GameObject MITAD1;
    public GameObject MITAD2;
    public int ID_HOJA;
    public GameObject GO_CHECK;
    private int hoja_open;
    public int coste;
    public bool posees;
    public GameObject block_tienda;
    private int MYMEMOCOIN;
    private PARTICLE_JS PART_JS;

    public HOJA_JS() {
    }

    public virtual void Start() {
        loposees();
        ((SpriteRenderer)MITAD1.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_hojas(true, 1, ID_HOJA);
        ((SpriteRenderer)MITAD2.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_hojas(true, 3, ID_HOJA);
    }

    public virtual void loposees() {
        // The lock shows only when the sheet is not owned and TIPO_APP_PAID reads 0. The lock is
        // renamed COSTEHOJA_<id>-<cost>, so id 3 with cost 50 gives "COSTEHOJA_3-50".
        if ((!posees && (PlayerPrefs.GetInt("TIPO_APP_PAID") == 0))) {
            block_tienda.SetActive(true);
            dibujarcandado();
            block_tienda.gameObject.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("COSTEHOJA_", ID_HOJA), "-"), coste);
        } else {
            block_tienda.SetActive(false);
        }
    }

    public virtual void dibujarcandado() {
        // Coins equal to the cost count as affordable and get the "bloqueado2" sprite.
        if ((coste <= VAR_STATIC.MEMOCOIN)) {
            ((SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado2");
        } else {
            ((SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado1");
        }
    }

    public virtual System.Collections.IEnumerator comprar(int tipo) {
        // Clearing hojacomprado before the first yield keeps the next Update from starting a
        // second purchase for the same sheet.
        PANEL_JS.hojacomprado = -1;
        PART_JS = (PARTICLE_JS)GameObject.Find("Particulas_u").GetComponent("PARTICLE_JS");
        yield return StartCoroutine(PART_JS.animar(gameObject, block_tienda, (SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer)), tipo));
        // Ownership is set only after the particle animation finishes, and loposees is not run
        // again here.
        posees = true;
    }

    public virtual void Update() {
        // MYMEMOCOIN caches the last coin count seen, so the lock sprite is redrawn only when
        // coins change and only while not owned.
        if ((VAR_STATIC.MEMOCOIN != MYMEMOCOIN)) {
            MYMEMOCOIN = VAR_STATIC.MEMOCOIN;
            if (!posees) {
                dibujarcandado();
            }
        }
        if ((PANEL_JS.hojacomprado == ID_HOJA)) {
            StartCoroutine(comprar(2));
        }
        // hoja_open caches OPEN_hoja, so only the sheet whose ID matches publishes its position
        // and shows GO_CHECK, once per change.
        if ((hoja_open != INPUT_A.OPEN_hoja)) {
            hoja_open = INPUT_A.OPEN_hoja;
            if ((hoja_open == ID_HOJA)) {
                INPUT_A.OPEN_hoja_pos = transform.position;
                GO_CHECK.SetActive(true);
            } else {
                GO_CHECK.SetActive(false);
            }
        }
    }
}
