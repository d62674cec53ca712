/*
 * Shows one font entry in a shop list. A padlock object covers the entry until the font is owned
 * or the app is the paid kind. The padlock sprite tracks whether the shared coin count covers the
 * cost, and a check mark follows the font that is currently open. Update polls static values each
 * frame and reacts only when they change. When PANEL_JS.fontcomprado equals this ID_FONT, the
 * unlock animation runs on the Particulas_u object and the font is then marked as owned.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class FONT_JS : MonoBehaviour
{
    public int ID_FONT = 0;
    public GameObject GO_CHECK = null;
    private int font_open = 0;
    public int coste = 0;
    public bool posees = false;
    public GameObject block_tienda = null;
    private int MYMEMOCOIN = 0;
    private PARTICLE_JS PART_JS;
    public virtual void Start()
    {
        this.loposees();
    }

    public virtual void loposees()
    {
        if (this.posees == false && PlayerPrefs.GetInt("TIPO_APP_PAID") == 0)
        {
            this.block_tienda.SetActive(true);
            // Names the padlock after the font and its cost; for example, ID_FONT 3 and coste 50
            // give COSTEFONT_3-50.
            this.block_tienda.gameObject.name = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("COSTEFONT_", this.ID_FONT), "-"), this.coste);
            this.dibujarcandado();
        }
        else
        {
            this.block_tienda.SetActive(false);
        }
    }

    public virtual void dibujarcandado()
    {
        // The font counts as affordable when coste is at most the coin count; for example, coste
        // 50 with 30 coins picks bloqueado1.
        if (this.coste <= VAR_STATIC.MEMOCOIN)
        {
            ((SpriteRenderer)this.block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado2");
        }
        else
        {
            ((SpriteRenderer)this.block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado1");
        }
    }

    public virtual IEnumerator comprar(int tipo)
    {
        // This is reset before the first yield, so the Update check that started this coroutine
        // fails on the next frame and the purchase runs only once.
        PANEL_JS.fontcomprado = - 1;
        PART_JS = (PARTICLE_JS)GameObject.Find("Particulas_u").GetComponent("PARTICLE_JS");
        yield return StartCoroutine(PART_JS.animar(this.gameObject, this.block_tienda, (SpriteRenderer)this.block_tienda.gameObject.GetComponent(typeof(SpriteRenderer)), tipo));
        this.posees = true;
    }

    public virtual void Update()
    {
        if (VAR_STATIC.MEMOCOIN != this.MYMEMOCOIN)
        {
            this.MYMEMOCOIN = VAR_STATIC.MEMOCOIN;
            if (this.posees == false)
            {
                this.dibujarcandado();
            }
        }
        if (PANEL_JS.fontcomprado == this.ID_FONT)
        {
            StartCoroutine(this.comprar(1));
        }
        // font_open starts at 0, so if OPEN_font is 0 at start, GO_CHECK keeps whatever state it
        // has in the scene.
        if (this.font_open != INPUT_A.OPEN_font)
        {
            this.font_open = INPUT_A.OPEN_font;
            if (this.font_open == this.ID_FONT)
            {
                this.GO_CHECK.SetActive(true);
            }
            else
            {
                this.GO_CHECK.SetActive(false);
            }
        }
    }

    public virtual void Main()
    {
    }
}
