/*
 * Runs one shop magnet, plain or custom, with the same lock, coin and purchase pattern as the
 * sheets. A custom magnet also shows or hides its PIXEL_EDITOR and reacts to customcomprado
 * instead of imancomprado. When its icon is open it fades to a quarter alpha, while a plain magnet
 * hides instead. A custom magnet reloads its sprite from PASTE_CUSTOM when PIXEL_INPUT.RECARGA_ID
 * names its slot.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class IMAN_JS : MonoBehaviour
{
    public int ID_IMAN;
    public bool custom;
    public int coste;
    public bool posees;
    public GameObject PIXEL_EDITOR;
    private int icono_open;
    private int MYMEMOCOIN;
    public GameObject block_tienda;
    private PARTICLE_JS PART_JS;

    public IMAN_JS() {
    }

    public virtual void Start() {
        if (custom) {
            // The rename happens before loposees, so a custom editor is named
            // CUSTOMEDITOR_<ID_IMAN> whether or not the magnet is owned.
            PIXEL_EDITOR.gameObject.name = RuntimeServices.op_Addition("CUSTOMEDITOR_", ID_IMAN);
        }
        loposees();
    }

    public virtual void loposees() {
        // A locked custom magnet also hides its editor. The lock name prefix depends on the kind,
        // so ID 501 with cost 20 gives "COSTECUSTOM_501-20", and a plain ID 7 with cost 20 gives
        // "COSTEIMAN_7-20".
        if ((!posees && (PlayerPrefs.GetInt("TIPO_APP_PAID") == 0))) {
            block_tienda.SetActive(true);
            if (custom) {
                PIXEL_EDITOR.SetActive(false);
                block_tienda.gameObject.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("COSTECUSTOM_", ID_IMAN), "-"), coste);
            } else {
                block_tienda.gameObject.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("COSTEIMAN_", ID_IMAN), "-"), coste);
            }
            dibujarcandado();
        } else {
            // An unlocked custom magnet shows its editor again.
            if (custom) {
                PIXEL_EDITOR.SetActive(true);
            }
            block_tienda.SetActive(false);
        }
    }

    public virtual void dibujarcandado() {
        // Coins equal to the cost count as affordable.
        if ((coste <= VAR_STATIC.MEMOCOIN)) {
            ((SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado2");
        } else {
            ((SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado1");
        }
    }

    /// <summary>
    /// tipo selects which purchase flag is cleared: 1 clears imancomprado and is used for plain
    /// magnets, any other value clears customcomprado. The flag is reset before yielding, so the
    /// purchase starts only once.
    /// </summary>
    public virtual System.Collections.IEnumerator comprar(int tipo) {
        if ((tipo == 1)) {
            PANEL_JS.imancomprado = -1;
        } else {
            PANEL_JS.customcomprado = -1;
        }
        PART_JS = (PARTICLE_JS)GameObject.Find("Particulas_u").GetComponent("PARTICLE_JS");
        // tipo is handed on to PARTICLE_JS.animar as the effect kind. Ownership is set only once
        // that animation finishes.
        yield return StartCoroutine(PART_JS.animar(gameObject, block_tienda, (SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer)), tipo));
        posees = true;
    }

    public virtual void Update() {
        // The coin count is cached so the lock is redrawn only on a change and only while not
        // owned.
        if ((VAR_STATIC.MEMOCOIN != MYMEMOCOIN)) {
            MYMEMOCOIN = VAR_STATIC.MEMOCOIN;
            if (!posees) {
                dibujarcandado();
            }
        }
        // Custom magnets react only to customcomprado and plain magnets only to imancomprado. Each
        // also passes its own particle effect type.
        if (custom) {
            if ((PANEL_JS.customcomprado == ID_IMAN)) {
                StartCoroutine(comprar(2));
                // The editor is shown in the same frame the coroutine starts, before the purchase
                // animation ends.
                PIXEL_EDITOR.SetActive(true);
            }
        } else if ((PANEL_JS.imancomprado == ID_IMAN)) {
            StartCoroutine(comprar(1));
        }
        if (!custom) {
            // While OPEN_icono_2 matches, the sprite is hidden every frame. Only a later change of
            // OPEN_icono below turns it back on.
            if ((INPUT_A.OPEN_icono_2 == ID_IMAN)) {
                (((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer)))).enabled = false;
            }
            // icono_open caches OPEN_icono, so on each change the matching magnet records its
            // position and hides, and every other plain magnet shows its sprite.
            if ((icono_open != INPUT_A.OPEN_icono)) {
                icono_open = INPUT_A.OPEN_icono;
                if ((icono_open == ID_IMAN)) {
                    INPUT_A.OPEN_icono_pos = transform.position;
                    (((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer)))).enabled = false;
                } else {
                    (((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer)))).enabled = true;
                }
            }
        } else {
            // Custom magnets dim to alpha 0.25 instead of hiding, and get alpha 1 back when
            // another icon opens.
            if ((INPUT_A.OPEN_icono_2 == ID_IMAN)) {
                var color = ((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer))).color;
                color.a = 0.25f;
                ((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer))).color = color;
            }
            if ((icono_open != INPUT_A.OPEN_icono)) {
                icono_open = INPUT_A.OPEN_icono;
                if ((icono_open == ID_IMAN)) {
                    INPUT_A.OPEN_icono_pos = transform.position;
                    var color = ((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer))).color;
                    color.a = 0.25f;
                    ((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer))).color = color;
                } else {
                    var color = ((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer))).color;
                    color.a = 1;
                    ((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer))).color = color;
                }
            }
            // RECARGA_ID uses custom slot numbers, which are ID_IMAN minus 500; ID_IMAN 503
            // reloads when RECARGA_ID is 3. Resetting it to -1 makes the reload run once.
            if ((PIXEL_INPUT.RECARGA_ID == ID_IMAN - 500)) {
                recargar();
                PIXEL_INPUT.RECARGA_ID = -1;
            }
        }
    }

    /// <summary>
    /// Uses the same minus-500 offset to fetch the custom sprite for this magnet's slot.
    /// </summary>
    public virtual void recargar() {
        (((SpriteRenderer)transform.gameObject.GetComponent(typeof(SpriteRenderer)))).sprite = PASTE_CUSTOM.GETCUSTOM(ID_IMAN - 500);
    }
}
