/*
 * Runs a shop panel that slides in and out along x and sells one item at a time for coins. Other
 * code fills the static id_item, tipo and coste, then raises mostrar, ocultar or comprado, and
 * Update turns each raised flag into a coroutine. Showing fills the icon and price through llenar
 * and slides the panel to x = 0. Buying takes coste from VAR_STATIC.MEMOCOIN, stores id_item in
 * the static for its category, then hides the panel. Hiding slides it to x = 7, clears the item
 * through vaciar and deactivates GO_ALL.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using CatlikeCoding.TextBox;

/// <summary>
/// Slide-in shop. Other code sets the static request flags and item data; Update acts on them.
/// </summary>
[Serializable]
public class TIENDA_JS : MonoBehaviour
{
    /// <summary>
    /// Each of these five holds the id_item of the latest purchase in its category (tipo 1 to 5, in
    /// this order) and stays -1 until something is bought.
    /// </summary>
    [NonSerialized]
    public static int imancomprado = -1;
    [NonSerialized]
    public static int hojacomprado = -1;
    [NonSerialized]
    public static int fontcomprado = -1;
    [NonSerialized]
    public static int frigocomprado = -1;
    [NonSerialized]
    public static int customcomprado = -1;
    [NonSerialized]
    public static int coste;
    public GameObject GO_ALL;
    public TextBox TB_muestra;
    public GameObject GO_muestra;
    public GameObject text_coste;
    public GameObject text_tienes;
    /// <summary>
    /// Update rewrites the coin label only when this differs from VAR_STATIC.MEMOCOIN, so the label
    /// keeps its scene text until the count first differs from this inspector value.
    /// </summary>
    public int my_memocoin;
    public SpriteRenderer ICONO_iman;
    public SpriteRenderer ICONO_nota;
    public GameObject boton_compra;
    [NonSerialized]
    public static int id_item;
    [NonSerialized]
    public static bool comprado;
    [NonSerialized]
    public static bool mostrar;
    [NonSerialized]
    public static bool ocultar;
    [NonSerialized]
    public static int tipo;
    public SpriteCollection sprites;
    
    public virtual void Start()
    {
        // llenar and vaciar take the sprites for tipo 2, 4 and 5 from this collection, so Start
        // must run before the panel is filled.
        sprites = new SpriteCollection("atlas_lite");
        ((TextMesh) text_coste.GetComponent(typeof (TextMesh))).text = string.Concat((object) string.Empty, (object) coste);
    }
    
    public virtual void Update()
    {
        if (my_memocoin != VAR_STATIC.MEMOCOIN)
        {
            my_memocoin = VAR_STATIC.MEMOCOIN;
            ((TextMesh) text_tienes.GetComponent(typeof (TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("TIENES ", (object) my_memocoin), " MC");
        }
        // mostrar_panel clears mostrar before its first yield, so each request starts one slide.
        if (mostrar)
        {
            llenar();
            StartCoroutine(mostrar_panel());
        }
        // ocultar_panel clears ocultar before its first yield, so each request starts one slide
        // out.
        if (ocultar) StartCoroutine(ocultar_panel());
        // If coste is more than the coins held, nothing happens and the panel stays open.
        if (comprado) StartCoroutine(compraritem());
    }
    
    public virtual IEnumerator compraritem()
    {
        comprado = false;
        // A cost equal to the coins held is accepted and leaves zero.
        if (coste <= VAR_STATIC.MEMOCOIN)
        {
            // For example, coste 50 with 120 coins leaves 70, and with tipo 3 fontcomprado becomes
            // id_item. A tipo outside 1 to 5 still takes the coins but records no item.
            VAR_STATIC.MEMOCOIN -= coste;
            switch (tipo)
            {
                case 1: imancomprado = id_item; break;
                case 2: hojacomprado = id_item; break;
                case 3: fontcomprado = id_item; break;
                case 4: frigocomprado = id_item; break;
                case 5: customcomprado = id_item; break;
            }
            print(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object) coste, " coin:+"), (object) VAR_STATIC.MEMOCOIN));
            ((BoxCollider) boton_compra.GetComponent(typeof (BoxCollider))).enabled = false;
            // The buy collider is disabled first, so taps during this half-second do nothing.
            // llenar enables it again the next time the panel is shown.
            yield return (object) new WaitForSeconds(0.5f);
            StartCoroutine(ocultar_panel());
        }
    }
    
    public virtual void llenar()
    {
        ((BoxCollider) boton_compra.GetComponent(typeof (BoxCollider))).enabled = true;
        ((TextMesh) text_coste.GetComponent(typeof (TextMesh))).text = string.Concat((object) string.Empty, (object) coste);
        // tipo selects the category, 1 to 5. Any other value leaves the icons unchanged.
        switch (tipo)
        {
            case 1:
                // Sprite names join a letter to id_item, so id 4 gives "i4" here, "p4" for tipo 2
                // and "n4" for tipo 4.
                ICONO_iman.sprite = ATLAS.SPRITE(2, RuntimeServices.op_Addition("i", (object) id_item));
                break;
            case 2:
                ICONO_nota.sprite = sprites.GetSprite(RuntimeServices.op_Addition("p", (object) id_item));
                break;
            case 3:
                GO_muestra.SetActive(true);
                TB_muestra.mifuente(id_item, 0);
                break;
            case 4:
                ICONO_nota.sprite = sprites.GetSprite(RuntimeServices.op_Addition("n", (object) id_item));
                break;
            case 5:
                ICONO_iman.sprite = sprites.GetSprite("a_papel");
                break;
        }
    }
    
    public virtual void vaciar()
    {
        ((TextMesh) text_coste.GetComponent(typeof (TextMesh))).text = string.Empty;
        // This resets only the element that llenar changed for the same tipo, so it has to run
        // before tipo is cleared below.
        switch (tipo)
        {
            case 1: ICONO_iman.sprite = null; break;
            case 2: ICONO_nota.sprite = sprites.GetSprite("p1"); break;
            case 3: GO_muestra.SetActive(false); break;
            case 4: ICONO_nota.sprite = sprites.GetSprite("p1"); break;
            case 5: ICONO_iman.sprite = null; break;
        }
        // Clearing the item and type keeps a later purchase from reusing the old selection.
        id_item = -1;
        tipo = 0;
    }
    
    public virtual IEnumerator ocultar_panel()
    {
        ocultar = false;
        float variable = 0;
        do
        {
            // A wait this short still resumes at most once per frame, so how long the slide takes
            // depends on the frame rate.
            yield return (object) new WaitForSeconds(0.001f);
            // Each of the 30 steps eases from the current position toward x = 7. The snap
            // afterwards puts the panel exactly at 7.
            var n = Mathf.Lerp(transform.localPosition.x, 7f, variable);
            var p = transform.localPosition;
            p.x = n;
            transform.localPosition = p;
            variable += 0.01f;
        } while (variable < 0.3f);
        var ni = 7;
        var pi = transform.localPosition;
        pi.x = ni;
        transform.localPosition = pi;
        // vaciar runs after the slide, so the item stays visible while the panel moves out.
        vaciar();
        GO_ALL.SetActive(false);
    }
    
    public virtual IEnumerator mostrar_panel()
    {
        // GO_ALL is activated before the slide, so the panel is visible as it moves in. The easing
        // is the same as in ocultar_panel, but toward x = 0.
        GO_ALL.SetActive(true);
        mostrar = false;
        float variable = 0;
        do
        {
            yield return (object) new WaitForSeconds(0.001f);
            var n = Mathf.Lerp(transform.localPosition.x, 0f, variable);
            var p = transform.localPosition;
            p.x = n;
            transform.localPosition = p;
            variable += 0.01f;
        } while (variable < 0.3f);
        var ni = 0;
        var pi = transform.localPosition;
        pi.x = ni;
        transform.localPosition = pi;
    }
    
    public virtual void Main()
    { }
}
