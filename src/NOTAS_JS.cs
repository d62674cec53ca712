/*
 * Drives one note card in a two-column list. It lays the card out from its BD_* fields, places it
 * each frame from its orden and a shared scroll value, and animates it open, closed, dragged or
 * deleted. It works with the rest of the program through static fields of INPUT_A and
 * notas_constructor. Update compares shared counters such as MOVE_count, n_nueva, n_archivada and
 * n_borrado with per-note copies, so each event is applied once per note, and it spots edits to
 * the note's own settings by comparing each BD_ field with its old_ copy. Update does nothing
 * while VAR_STATIC.LAPSUS is false, and list movement waits while the close or shrink coroutines
 * still own the transform.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CatlikeCoding.TextBox;
using CatlikeCoding.Clipping;

/// <summary>
/// BD_TIPO picks the list: 0 places cards at x 16.2 and 13.8 and scrolls with INPUT_A.pos_y, any
/// other value places them at x 10.2 and 7.8 and scrolls with INPUT_A.pos_y_arch; an even orden
/// takes the first x of each pair.
/// </summary>
[System.Serializable]
public class NOTAS_JS : MonoBehaviour
{
    public ClipBox ClipBox_0;
    public ClippedElement clipped;
    public SpriteRenderer FOTO;
    public GameObject SOMBRA_NOTA;
    public GameObject TODA_NOTA;
    public GameObject FONDO_NOTA1;
    public GameObject FONDO_NOTA2;
    public GameObject FONDO_NOTA3;
    /// <summary>
    /// Background piece that slides down while the note opens and back up while it closes; its x is
    /// kept at 0 throughout.
    /// </summary>
    public GameObject FONDO_MOVIL;
    public GameObject ICONO;
    public GameObject ICONO_IN;
    public GameObject ICONO_OUT;
    public float ANGULO;
    public GameObject EFECTO_GO;
    public ParticleSystem EFECTO_PS;
    public GameObject GO_EFECTO;
    public GameObject[] PF_EFECTO;
    public BoxCollider ICONO_BOX;
    public int BD_TIPO;
    public int v_custom;
    /// <summary>
    /// Last ID_COLOR applied to the backgrounds; it starts at 0, so a note whose ID_COLOR is 0 gets
    /// no tint from Update until the value changes.
    /// </summary>
    int old_ID_COLOR;
    public GameObject nota_change;
    /// <summary>
    /// Component of the card currently overlapped while dragging; it is read only in OnTriggerStay.
    /// </summary>
    NOTAS_JS nota_change_gb;
    public GameObject nota_change_exit;
    NOTAS_JS nota_change_gb_exit;
    int atlaspapel;
    /// <summary>
    /// Whether the card is meant to be shown; view_nota checks it again after its delay, so a later
    /// true cancels a pending hide.
    /// </summary>
    public bool vision = true;
    public TextBox TB_lite;
    public TextBox TB_big;
    public GameObject GO_TEXTOS_BIG;
    public GameObject GO_TEXTOS_LITE;
    public GameObject COLLIN_TITULO;
    public GameObject COLLIN_TEXT;
    public GameObject COLLIN_TEXT2;
    /// <summary>
    /// Current text size of the open note, stepped up or down by TB_big.misize and passed to
    /// TB_big.alto for the title collider height.
    /// </summary>
    public float size;
    public int old_BD_font_color;
    public int BD_font_color;
    public bool BD_NEW;
    public int BD_alig;
    public string BD_titulo;
    public string BD_mensaje;
    public int ID_COLOR;
    public int ID_EFECTO;
    /// <summary>
    /// Push id attached to this note, with -1 meaning none; it is filled from INPUT_A.OPEN_ID_PUSH
    /// while the note is open.
    /// </summary>
    public int ID_PUSH = -1;
    /// <summary>
    /// Icon code: 0 shows no icon, small values index the sprite atlas at scale 0.6, and 500 and
    /// above select custom slot BD_icono - 500 at scale 0.44, so 503 uses slot 3.
    /// </summary>
    public int BD_icono = 9;
    /// <summary>
    /// Sheet style: 0 or below chooses the photo layout MODONOTA(2), positive values choose the
    /// plain layout MODONOTA(1).
    /// </summary>
    public int BD_hoja = 1;
    public string BD_fecha;
    public string BD_event;
    public int BD_font = 1;
    public int old_BD_font = 1;
    public int old_BD_alig = 1;
    /// <summary>
    /// Only the direction of a change counts: Update steps size once per detected change, so going
    /// from 5 to 7 in one frame gives a single step up.
    /// </summary>
    public int BD_size = 5;
    public int old_BD_size = 5;
    /// <summary>
    /// This note's copy of INPUT_A.MOVE_count; a mismatch means a reorder happened that this card
    /// has not applied yet.
    /// </summary>
    public int Move_count_b;
    private Vector3 curScreenPoint;
    private Vector3 curPosition;
    private float escala_icono;

    void Start()
    {
        // Copying the shared counters means only new-note and deletion events that come after this
        // card exists shift it.
        novedad = notas_constructor.n_nueva;
        borrado = INPUT_A.n_borrado;
        // Integer division happens before the value is stored in the float, so orden 3 and 4 both
        // give page 2 and two cards share each row.
        page = (orden + 1) / 2;

        // random_nota and ANGULO are written straight into the quaternion's z component, not used
        // as an angle, and the range of ±0.055 gives a slight tilt. random_nota is kept so that
        // animar_cerrar can restore the same tilt.
        random_nota = Random.Range(-0.055f, 0.055f);
        ANGULO = Random.Range(-0.055f, 0.055f);
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, random_nota, transform.rotation.w);
        ICONO.transform.localRotation = new Quaternion(ICONO.transform.localRotation.x, ICONO.transform.localRotation.y, ANGULO, ICONO.transform.localRotation.w);

        // Matching the old_ copies to the loaded values keeps the first Update from applying
        // alignment and font again.
        old_BD_alig = BD_alig;
        old_BD_font = BD_font;

        Move_count_b = INPUT_A.MOVE_count;
        if (BD_icono == 0)
        {
            ICONO.GetComponent<SpriteRenderer>().sprite = null;
        }
        else
        {
            // Atlas icons are looked up by number together with the name "i" followed by that
            // number, so 12 uses "i12".
            if (BD_icono < 499)
            {
                escala_icono = 0.6f;
                ICONO.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_d(BD_icono, 0,"i" + BD_icono);
            }
            else
            {
                escala_icono = 0.44f;
                ICONO.GetComponent<SpriteRenderer>().sprite = PASTE_CUSTOM.GETCUSTOM(BD_icono - 500);
                // v_custom holds the custom slot's current value, so Update can reload the sprite
                // when that value changes.
                v_custom = PASTE_CUSTOM.GETCUSTOM_INT(BD_icono - 500);
            }

            ICONO.transform.localScale = new Vector3(escala_icono, escala_icono, escala_icono);
        }
        // Picks the layout and the background sprites for the current sheet and records old_hoja.
        HOJA_FOTMAT();

        // The closed card shows the compact TB_lite text; TB_big is filled only when the note
        // opens.
        TB_lite.newtextolite2(BD_titulo, BD_mensaje, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
        TB_lite.alignmentm(BD_alig);
        TB_lite.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));

        // Builds the stored particle effect; an ID_EFECTO of 0 only removes any existing one.
        CAMBIAREFECTO(ID_EFECTO);

        // Matching oldorden here keeps Update from starting animar_orden for the starting
        // position.
        oldorden = orden;
    }

    /// <summary>
    /// Replaces the particle effect. MODO 0 only removes the current one, and any other value
    /// instantiates PF_EFECTO[MODO - 1], so MODO 1 uses the first prefab. The new effect is
    /// parented under GO_EFECTO with reset rotation and scale, and its emission box is sized for
    /// the closed card, or for the enlarged card when this note is the open one.
    /// </summary>
    public void CAMBIAREFECTO(int MODO)
    {
        if (MODO == 0)
        {
            Destroy(EFECTO_GO);
        }
        else
        {
            Destroy(EFECTO_GO);
            // The effect is instantiated at the world origin, and its local position is set after
            // parenting below.
            EFECTO_GO = (GameObject)Instantiate(PF_EFECTO[MODO-1], new Vector3(0,0,0), Quaternion.identity);
            EFECTO_PS = EFECTO_GO.GetComponent(typeof(ParticleSystem)) as ParticleSystem; //particlaa del efecto
            EFECTO_GO.transform.parent = GO_EFECTO.transform;
            EFECTO_GO.transform.localEulerAngles = new Vector3(0,0,0);
            EFECTO_GO.transform.localScale = new Vector3(1, 1, 1);

            if (INPUT_A.OPEN != id_bd) //si no esta abierta
            {
                ParticleSystem.ShapeModule shape = EFECTO_PS.shape;
                shape.box = new Vector3(1.47f, 1.45f, 0.1f);
                EFECTO_GO.transform.localPosition = new Vector3(0,0,0);
            }
            else
            {
                ParticleSystem.ShapeModule shape = EFECTO_PS.shape;
                shape.box = new Vector3(3.8f, 5.7f, 0.1f);
                EFECTO_GO.transform.localPosition = new Vector3(0,-0.5f,0);
            }
        }
    }

    /// <summary>
    /// Coroutine that switches the card between two content layouts by moving and resizing the text
    /// box, the text colliders and the clip bounds. Mode 1 clears the photo and gives the text most
    /// of the card. Mode 2 shrinks the text to the lower part and moves the clip box up for the
    /// picture, then loads the photo half a second later. Any other value changes nothing.
    /// </summary>
    public IEnumerator MODONOTA(int MODO)
    {
        switch (MODO)
        {
            case 1:
                {
                    FOTO.sprite = null;
                    TB_lite.maxHeight = 6;
                    TB_lite.width = 8;
                    TB_lite.gameObject.transform.localPosition = new Vector3(TB_lite.gameObject.transform.localPosition.x, 3.13f, TB_lite.gameObject.transform.localPosition.z);
                    GO_TEXTOS_BIG.transform.localPosition = new Vector3(GO_TEXTOS_BIG.transform.localPosition.x, 0, GO_TEXTOS_BIG.transform.localPosition.z);

                    COLLIN_TEXT2.transform.localScale = new Vector3(COLLIN_TEXT2.transform.localScale.x, 0.3f, COLLIN_TEXT2.transform.localScale.z);
                    COLLIN_TEXT2.transform.localPosition = new Vector3(COLLIN_TEXT2.transform.localPosition.x, 1, COLLIN_TEXT2.transform.localPosition.z);

                    COLLIN_TEXT.transform.localPosition = new Vector3(COLLIN_TEXT.transform.localPosition.x, 0, COLLIN_TEXT.transform.localPosition.z);

                    //for masked images and text
                    clipped.ContentBounds = new Bounds2D(0, 0, 8f, 8f);
                    ClipBox_0.ContentBounds = new Bounds2D(0, 0.2f, 2.3f, 2.76f);
                }
                break;

            case 2:
                {
                    //for no image
                    TB_lite.maxHeight = 2;
                    TB_lite.width = 7.5f;
                    TB_lite.gameObject.transform.localPosition = new Vector3(TB_lite.gameObject.transform.localPosition.x, -1.78f, TB_lite.gameObject.transform.localPosition.z);

                    GO_TEXTOS_BIG.transform.localPosition = new Vector3(GO_TEXTOS_BIG.transform.localPosition.x, -1.1f, GO_TEXTOS_BIG.transform.localPosition.z);
                    COLLIN_TEXT2.transform.localScale = new Vector3(COLLIN_TEXT2.transform.localScale.x, 0.13f, COLLIN_TEXT2.transform.localScale.z);
                    COLLIN_TEXT2.transform.localPosition = new Vector3(COLLIN_TEXT2.transform.localPosition.x, 0.14f, COLLIN_TEXT2.transform.localPosition.z);
                    COLLIN_TEXT.transform.localPosition = new Vector3(COLLIN_TEXT.transform.localPosition.x, -0.34f, COLLIN_TEXT.transform.localPosition.z);

                    //for masked images and text
                    clipped.ContentBounds = new Bounds2D(0, 0, 8f, 1.5f);

                    ClipBox_0.ContentBounds = new Bounds2D(0, 1.6f, 2.3f, 1.35f);
 
                    yield return new WaitForSeconds(0.5f); //retardo para carga de la foto

                    // The photo is fetched by id_bd as it stands when the delay ends.
                    FOTO.sprite = PASTE_CUSTOM.CARGARFOTO(id_bd);
                }
                break;
        }
    }

    /// <summary>
    /// Applies the note's font color to the given button and to both text boxes, so the color
    /// preview and the text stay in step.
    /// </summary>
    public void Colorfont(SpriteRenderer botoncolor)
    {
        botoncolor.color = COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR);
        TB_lite.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
        TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
    }

    /// <summary>
    /// Starts the layout coroutine for BD_hoja, where 0 or below means the photo layout, and loads
    /// the three background sprites. A first argument of true picks the closed style and false the
    /// open style, which is used when INPUT_A.OPEN equals id_bd. It sets old_hoja itself, so
    /// Update's sheet check stays quiet afterwards.
    /// </summary>
    public void HOJA_FOTMAT()
    {
        if (BD_hoja <= 0)
        {
            StartCoroutine(MODONOTA(2));
        }
        else
        {
            StartCoroutine(MODONOTA(1));
        }

        if (INPUT_A.OPEN != id_bd) //normal
        {
            FONDO_NOTA1.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(true, 1, BD_hoja);
            FONDO_NOTA2.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(true, 2, BD_hoja);
            FONDO_NOTA3.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(true, 3, BD_hoja);

        }
        else //abierta
        {
            FONDO_NOTA1.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(false, 1, BD_hoja); 
            FONDO_NOTA2.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(false, 2, BD_hoja);
            FONDO_NOTA3.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(false, 3, BD_hoja);
        }
        old_hoja = BD_hoja;
    }

    /// <summary>
    /// Copies the edit fields INPUT_A.ITITULO and INPUT_A.IMENSAJE into the note and refreshes
    /// TB_big, showing IDIOM[62] for an empty title and IDIOM[61] for an empty message. A null
    /// field is first seeded from the input and shown with its placeholder.
    /// </summary>
    public void UPDATE_TEXTOS(bool forzar)
    {
        if (BD_titulo == null)
        {
            BD_titulo = INPUT_A.ITITULO;
            TB_big.UPDATE_TITULO(GESTION_JS.IDIOM[62]);
            TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
        }

        if (BD_mensaje == null)
        {
            BD_mensaje = INPUT_A.IMENSAJE;
            TB_big.UPDATE_MENSAJE(GESTION_JS.IDIOM[61]);
            TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
        }

        // Only the field that has focus is synced, unless forzar forces both of them, as happens when
        // the note opens.
        if (INPUT_A.focus == 1 || forzar)
        {
            // The comparison avoids redrawing every frame; forzar redraws even when the text is
            // unchanged.
            if (INPUT_A.ITITULO != BD_titulo || forzar)
            {
                BD_titulo = INPUT_A.ITITULO;
                if (BD_titulo == string.Empty || BD_titulo == null)
                {
                    TB_big.UPDATE_TITULO(GESTION_JS.IDIOM[62]);
                }
                else
                {
                    TB_big.UPDATE_TITULO(BD_titulo);
                }
                // A new title can change its line count, so the title collider's height follows
                // TB_big.alto for the current size and font.
                float alto_t = TB_big.alto(size, BD_font);
                COLLIN_TITULO.gameObject.transform.localScale = new Vector3(COLLIN_TITULO.gameObject.transform.localScale.x, alto_t, COLLIN_TITULO.gameObject.transform.localScale.z);
                TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
            }
        }
        // The message path updates the text and font but resizes no collider.
        if (INPUT_A.focus == 2 || forzar)
        {
            if (INPUT_A.IMENSAJE != BD_mensaje || forzar)
            {
                BD_mensaje = INPUT_A.IMENSAJE;
                if (BD_mensaje == string.Empty || BD_mensaje == null)
                {
                    TB_big.UPDATE_MENSAJE(GESTION_JS.IDIOM[61]);
                }
                else
                {
                    TB_big.UPDATE_MENSAJE(BD_mensaje);
                }
                TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
            }
        }
    }

    /// <summary>
    /// For true it shows the card at once. For false it waits 0.5 s and hides TODA_NOTA only if
    /// vision is still false, so scrolling back within that time keeps the card visible. The
    /// argument is compared boxed, so only a bool false takes the hide path.
    /// </summary>
    public IEnumerator view_nota(object view)
    {
        if (Equals(view, false))
        {
            yield return new WaitForSeconds(0.5f);
            if (vision == false)
            {
                TODA_NOTA.SetActive(false);
            }
        }
        else
        {
            TODA_NOTA.SetActive(true);
        }
    }

    /// <summary>
    /// animar_cerrar_boo is true while the close animation runs, and animar_dismifuir_fin starts
    /// true and is false while animar_disminuir runs; both hold off standard placement.
    /// </summary>
    public bool animar_cerrar_boo, animar_dismifuir_fin = true, animar_aumentar_boo;
    /// <summary>
    /// True from the start of a drag until release; it gates both trigger callbacks.
    /// </summary>
    public bool en_movimiento;

    /// <summary>
    /// Tracks whether this card has run its open animation, so opening and closing each fire once
    /// per change of INPUT_A.OPEN.
    /// </summary>
    public bool open;
    public int novedad = 0;
    public int borrado = 0;
    public bool borrartodo;
    public int archivado;
    /// <summary>
    /// Place in the list, starting at 1 in the drag code; page and the column both come from it.
    /// </summary>
    public int orden;
    public int old_hoja;
    /// <summary>
    /// The orden of the last finished placement; a difference starts animar_orden.
    /// </summary>
    public int oldorden;
    /// <summary>
    /// Database id, matched against INPUT_A.OPEN and INPUT_A.movernota and used to load the photo.
    /// </summary>
    public int id_bd;
    public float page;
    /// <summary>
    /// Scroll fraction of this card: page times INPUT_A.porcentajestatic plus the list's scroll
    /// offset. Values strictly between 0 and 1 count as on screen. Lerp from 5.2 to -5.5 turns the
    /// fraction into y, so 0.5 gives y -0.15, and values outside 0 to 1 clamp to the ends.
    /// </summary>
    public float algo;
    Color Colornota;
    float random_nota;

    /// <summary>
    /// Per-frame state machine, all inside the LAPSUS gate. It runs a delete-all check first, then
    /// change detection on the style fields, then either open-note handling or, for a closed note,
    /// visibility, closing and list movement.
    /// </summary>
    void Update()
    {
        if (VAR_STATIC.LAPSUS)
        {
            // Delete-all applies only to BD_TIPO 1 cards. Once borrartodo is set, the rest of
            // Update is skipped from then on and animar_borrar_nota destroys the card.
            if (INPUT_A.deleteall == true && BD_TIPO == 1 && borrartodo == false)//moverla abajo del todo
            {
                borrartodo = true;
                StartCoroutine(animar_borrar_nota());
            }
            if (borrartodo == false)
            {
                if (BD_alig != old_BD_alig)
                {
                    old_BD_alig = BD_alig;
                    TB_big.alignmentm(BD_alig);
                    TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
                }
                if (BD_font != old_BD_font)
                {
                    old_BD_font = BD_font;
                    float alto_t = TB_big.alto(size, BD_font);
                    COLLIN_TITULO.gameObject.transform.localScale = new Vector3(COLLIN_TITULO.gameObject.transform.localScale.x, alto_t, COLLIN_TITULO.gameObject.transform.localScale.z);
                    TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
                }
                if (BD_size != old_BD_size)
                {
                    // Each detected change calls misize once in the direction of the change.
                    if (BD_size < old_BD_size)
                    {
                        size = TB_big.misize(size, false);
                    }
                    else
                    {
                        size = TB_big.misize(size, true);
                    }
                    TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));

                    INPUT_A.OPEN_SIZEREAL = size; //guardamos el tamaño hasta cerrar

                    old_BD_size = BD_size;
                    float alto_t = TB_big.alto(size, BD_font);
                    COLLIN_TITULO.gameObject.transform.localScale = new Vector3(COLLIN_TITULO.gameObject.transform.localScale.x, alto_t, COLLIN_TITULO.gameObject.transform.localScale.z);
                }
                // Custom icons can change while the note exists; when the slot's value differs
                // from v_custom the sprite is reloaded.
                if (BD_icono > 499 && v_custom != PASTE_CUSTOM.GETCUSTOM_INT(BD_icono-500) )
                {
                    ICONO.GetComponent<SpriteRenderer>().sprite = PASTE_CUSTOM.GETCUSTOM(BD_icono - 500);
                    v_custom = PASTE_CUSTOM.GETCUSTOM_INT(BD_icono-500);
                }
                // Tints all three background layers with the note color taken from
                // COLOR_ARRAY.SELECT.
                if (ID_COLOR != old_ID_COLOR)
                {
                    Colornota = COLOR_ARRAY.SELECT(ID_COLOR);
                    old_ID_COLOR = ID_COLOR;
                    FONDO_NOTA1.GetComponent<SpriteRenderer>().color = Colornota;
                    FONDO_NOTA2.GetComponent<SpriteRenderer>().color = Colornota;
                    FONDO_NOTA3.GetComponent<SpriteRenderer>().color = Colornota;
                }
                // A change of sheet reloads the layout and the backgrounds.
                if (BD_hoja != old_hoja)
                {
                    HOJA_FOTMAT();
                    old_hoja = BD_hoja;
                }
                if (INPUT_A.OPEN == id_bd) // abrir una nota y eleminar la anterior
                {
                    // UPDATE_TEXTOS(true) runs first so that BD_titulo and BD_mensaje already hold
                    // the input fields when animar_abrir reads them.
                    if (open == false)
                    {
                        UPDATE_TEXTOS(true);
                        StartCoroutine(animar_abrir());
                        open = true; //bloquea el bucle a pesar de los fanstasmas
                    }
                    // While INPUT_A.chosen is true the text colliders are off and the text is not
                    // synced; otherwise the focused field is copied every frame.
                    if (INPUT_A.chosen == true)
                    {
                        COLLIN_TEXT.SetActive(false);
                        COLLIN_TEXT2.SetActive(false);
                    }
                    else
                    {
                        COLLIN_TEXT.SetActive(true);
                        COLLIN_TEXT2.SetActive(true);
                        UPDATE_TEXTOS(false);
                    }

                    // A pending push id is moved into this note and the shared slot is reset to
                    // -1, so it is taken only once.
                    if (INPUT_A.OPEN_ID_PUSH != -1)
                    {
                        if (INPUT_A.OPEN_ID_PUSH == -1)
                        {
                            INPUT_A.OPEN_ID_PUSH_REAL = -1;
                            ID_PUSH = -1;
                        }
                        else
                        {
                            ID_PUSH = INPUT_A.OPEN_ID_PUSH;
                        }
                        INPUT_A.OPEN_ID_PUSH = -1;
                    }
                }
                else
                {
                    // BD_NEW keeps a new card visible even outside the on-screen range.
                    if ((algo > 0 && algo < 1) || BD_NEW == true)
                    {
                        if (vision == false)
                        {
                            vision = true;
                            StartCoroutine(view_nota(true));
                        }
                    }
                    else
                    {
                        if (vision == true)
                        {
                            vision = false;
                            StartCoroutine(view_nota(false));
                        }
                    }
                    // Leaving the open state starts the close animation once, and
                    // animar_cerrar_boo stays true until it ends, which pauses the movement code
                    // below.
                    if (open == true)
                    {
                        animar_cerrar_boo = true;
                        StartCoroutine(animar_cerrar());
                        open = false;
                    }

                    if (animar_cerrar_boo == false)
                    {
                        //movimiento por difuentes estados
                        if (BD_TIPO == 0 && Move_count_b != INPUT_A.MOVE_count)
                        {
                            //desplazar las posiciones de las notas
                            if (orden >= INPUT_A.MOVE_A && orden <= INPUT_A.MOVE_D)
                            {
                                // Example: a drag from orden 2 to 5 sets MOVE to -1, MOVE_A to 3
                                // and MOVE_D to 5, so cards 3, 4 and 5 become 2, 3 and 4 here,
                                // while the dragged card itself becomes 5.
                                orden += INPUT_A.MOVE;
                                page = (orden + 1) / 2;
                            }
                            // The counter is recorded even when this card is out of range, so no
                            // move is applied twice.
                            Move_count_b = INPUT_A.MOVE_count;
                        }
                        if (BD_TIPO == 0) //en la tabla de nota
                        {
                            // Each new note moves every table card down by one place.
                            if (novedad != notas_constructor.n_nueva)
                            {
                                novedad = notas_constructor.n_nueva;
                                orden = orden + 1;
                                page = (orden + 1) / 2;
                            }
                            // archivado catches up by one per frame, so several archive events
                            // take several frames to apply. On the table, cards after the archived
                            // position INPUT_A.archivada move up by one, and -1 means there is no
                            // position.
                            if (archivado != INPUT_A.n_archivada)
                            {
                                archivado = archivado + 1;
                                if (INPUT_A.archivada != -1)
                                {
                                    if (orden > INPUT_A.archivada)
                                    {
                                        orden = orden - 1;
                                        page = (orden + 1) / 2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the other list, each archive event moves every card down by one
                            // place.
                            if (archivado != INPUT_A.n_archivada)
                            {
                                archivado = archivado + 1;
                                orden = orden + 1;
                                page = (orden + 1) / 2;
                            }
                            // A deletion moves the cards after INPUT_A.borrada up by one.
                            if (borrado != INPUT_A.n_borrado)
                            {
                                borrado = INPUT_A.n_borrado;
                                if (orden > INPUT_A.borrada)
                                {
                                    orden = orden - 1;
                                    page = (orden + 1) / 2;
                                }
                            }
                        }

                        if (INPUT_A.movernota == id_bd) // movimiento por ordenar
                        {
                            // animar_aumentar sets ampliar before its first yield, so from the
                            // next frame on the card follows the pointer.
                            if (ampliar == false)
                            {
                                if (animar_aumentar_boo == false)
                                {
                                    animar_aumentar_boo = false;
                                    StartCoroutine(animar_aumentar());
                                }
                            }
                            else
                            {
                                // The pointer position in world space plus the grab offset from
                                // animar_aumentar keeps the card at the point where it was
                                // grabbed; z is then forced to -1.
                                curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, -1);
                                curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
                                transform.position = new Vector3(curPosition.x, transform.position.y, transform.position.z);
                                transform.position = new Vector3(transform.position.x, curPosition.y, transform.position.z);
                                transform.position = new Vector3(transform.position.x, transform.position.y, -1);
                                // Dragging a table card above y 3 or below -3 scrolls the list by
                                // 0.01 per frame.
                                if (BD_TIPO == 0)
                                {
                                    if (curPosition.y > 3) INPUT_A.pos_y = INPUT_A.pos_y + 0.01f;
                                    if (curPosition.y < -3) INPUT_A.pos_y = INPUT_A.pos_y - 0.01f;
                                }
                            }

                            // When the left button is released, a table card dropped above y 3
                            // targets place 1. An INPUT_A.id_cambiar of 0 means no target, and the
                            // order is left unchanged.
                            if (Input.GetMouseButtonUp(0) && BD_TIPO == 0)
                            {
                                if (transform.position.y > 3)
                                    INPUT_A.id_cambiar = 1;

                                if (INPUT_A.id_cambiar != 0)
                                {
                                    // Moving toward a higher place shifts the cards in between up
                                    // by one; moving to a lower place shifts them down.
                                    // GESTION_JS.ordenar gets the same range.
                                    if (orden < INPUT_A.id_cambiar) //si es mayor  
                                    {
                                        INPUT_A.MOVE = -1;
                                        INPUT_A.MOVE_A = orden + 1;
                                        INPUT_A.MOVE_D = INPUT_A.id_cambiar;
                                        StartCoroutine(GESTION_JS.ordenar(true, (orden + 1), INPUT_A.id_cambiar, orden, INPUT_A.id_cambiar));
                                    }
                                    else //si es menos
                                    {
                                        INPUT_A.MOVE = 1;
                                        INPUT_A.MOVE_A = INPUT_A.id_cambiar;
                                        INPUT_A.MOVE_D = orden - 1;
                                        StartCoroutine(GESTION_JS.ordenar(false, INPUT_A.id_cambiar, (orden - 1), orden, INPUT_A.id_cambiar));
                                    }
                                    // Raising MOVE_count tells the other cards to apply the shift;
                                    // this card copies the new count so it does not shift itself.
                                    INPUT_A.MOVE_count++;
                                    Move_count_b = INPUT_A.MOVE_count;
                                    orden = INPUT_A.id_cambiar;
                                }
                                // The drag state is cleared and the card shrinks back; standard
                                // placement resumes once animar_disminuir sets
                                // animar_dismifuir_fin.
                                sound.sonidosolo(29);
                                animar_aumentar_boo = false;
                                en_movimiento = false;
                                ampliar = false;
                                INPUT_A.movernota = -1;
                                animar_dismifuir_fin = false;
                                StartCoroutine(animar_disminuir());
                            }
                        }
                        else //movimiento estandar
                        {
                            if (animar_dismifuir_fin)
                            {
                                // While orden differs from oldorden a move animation runs instead
                                // of direct placement.
                                if (orden != oldorden)
                                {
                                    StartCoroutine(animar_orden());
                                }
                                else
                                {
                                    // Direct placement takes y from the scroll fraction and x from
                                    // the column: an even orden goes to 16.2 or 10.2, an odd one
                                    // to 13.8 or 7.8.
                                    if (BD_TIPO == 1)
                                        algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y_arch;
                                    else
                                        algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y;

                                    float y_d = Mathf.Lerp(5.2f, -5.5f, algo); //algo es el calculo de la posicion y inicial hasta final

                                    transform.position = new Vector3(transform.position.x, y_d, transform.position.z);

                                    if (orden % 2 == 0) if (BD_TIPO == 0) transform.position = new Vector3(16.2f, transform.position.y, transform.position.z); else transform.position = new Vector3(10.2f, transform.position.y, transform.position.z);
                                    else if (BD_TIPO == 0) transform.position = new Vector3(13.8f, transform.position.y, transform.position.z); else transform.position = new Vector3(7.8f, transform.position.y, transform.position.z);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// While this card is dragged, any overlapped card tagged nota becomes the drop target through
    /// its orden; a card with id_bd 0 is ignored.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (en_movimiento == true && other.tag == "nota")
        {
            nota_change = other.gameObject;
            nota_change_gb = (NOTAS_JS)nota_change.GetComponent("NOTAS_JS");
            if (nota_change_gb.id_bd != 0) INPUT_A.id_cambiar = nota_change_gb.orden;
        }
    }

    /// <summary>
    /// Clears the drop target when the card being left is the current target, or when that card's
    /// orden is 0.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (en_movimiento == true && other.tag == "nota")
        {
            nota_change_exit = other.gameObject;
            nota_change_gb_exit = (NOTAS_JS)nota_change_exit.GetComponent("NOTAS_JS");
            if (nota_change_gb_exit.orden != 0)
            {
                if (INPUT_A.id_cambiar == nota_change_gb_exit.orden)
                    INPUT_A.id_cambiar = 0;
            }
            else
                INPUT_A.id_cambiar = 0;
        }
    }

    /// <summary>
    /// Slides the card toward y -9, each step easing from its current height by a growing fraction
    /// t (0, 0.05, 0.1 and so on, below 0.5), then destroys the card. The first step, with t at 0,
    /// does not move it.
    /// </summary>
    public IEnumerator animar_borrar_unanota()
    {
        for (float i = 0; i < 0.5f; i = i + 0.05f)
        {
            yield return new WaitForSeconds(0.01f);
            float y = Mathf.Lerp(transform.position.y, -9, i);
            Vector3 mi_pos = transform.position;
            mi_pos.y = y;
            transform.position = mi_pos;
        }
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Shorter slide used by delete-all: it takes fewer steps, and the card is destroyed only if
    /// borrartodo is still set.
    /// </summary>
    public IEnumerator animar_borrar_nota()
    {
        for (float i = 0; i < 0.2f; i = i + 0.05f)
        {
            yield return new WaitForSeconds(0.01f);
            float y = Mathf.Lerp(transform.position.y, -9, i);
            Vector3 mi_pos = transform.position;
            mi_pos.y = y;
            transform.position = mi_pos;
        }
        if (borrartodo) Destroy(this.gameObject);
    }

    /// <summary>
    /// Shrinks a released card back to list scale 0.18 and moves it to its slot, recomputing the
    /// target y each step because the list may scroll meanwhile. Lerping from the current value by
    /// a rising fraction a_d (0 to under 0.4, in steps of 0.015) makes the motion ease in. Position
    /// is not snapped here, because standard placement takes over once animar_dismifuir_fin is
    /// true.
    /// </summary>
    public IEnumerator animar_disminuir()
    {
        float x_d = 0;
        if (orden % 2 == 0) if (BD_TIPO == 0) x_d = 16.2f; else x_d = 10.2f; else if (BD_TIPO == 0) x_d = 13.8f; else x_d = 7.8f;
        float a_d = 0;

        while (a_d < 0.4f)
        {
            // Uses the orden set on release, so the card heads to its new place.
            page = (orden + 1) / 2;
            if (BD_TIPO == 1) algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y_arch; else algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y;

            yield return new WaitForSeconds(0.001f);
            transform.position = Vector3.Lerp(transform.position, new Vector3(x_d, Mathf.Lerp(5.2f, -5.5f, algo), 0), a_d); //5.5f maximo derecha de pantalla 4.5
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0.18f, 0.18f, 1), a_d);
            a_d = a_d + 0.015f;
        }
        transform.localScale = new Vector3(0.18f, 0.18f, 1);
        animar_dismifuir_fin = true;
    }

    /// <summary>
    /// True once a drag has started and the card should follow the pointer.
    /// </summary>
    bool ampliar;
    private Vector3 screenPoint;
    /// <summary>
    /// Difference between the card and the pointer at the moment of the grab.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Starts a drag. It sets en_movimiento so the triggers pick drop targets, records the grab
    /// offset at the card's screen depth and sets ampliar. It then grows the card toward scale 0.3
    /// and snaps it to that scale.
    /// </summary>
    public IEnumerator animar_aumentar()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y, -1);
        en_movimiento = true;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        ampliar = true;

        for (float a_a = 0; a_a < 0.4f; a_a = a_a + 0.025f)
        {
            yield return new WaitForSeconds(0.001f);
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0.3f, 0.3f, 1), a_a);
        }
        transform.localScale = new Vector3(0.3f, 0.3f, 1);

    }

    /// <summary>
    /// Applies font and color again, to the large text only.
    /// </summary>
    public void recargartexto()
    {
        TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
    }

    /// <summary>
    /// Fills the large text, using the placeholders only for empty strings, loads the open-style
    /// backgrounds, enlarges the effect box, reloads the icon and swaps to the large text group. It
    /// then animates the card to x 22 for the table or x 3 otherwise, at y 0.9 and scale 0.4. The
    /// tilt eases to 0 using a_open*2.6, while the shadow and the sliding background use a_open*4
    /// and so finish by a_open 0.25, since Lerp clamps its fraction.
    /// </summary>
    public IEnumerator animar_abrir()
    {
        // The icon collider is on only while the note is open; animar_cerrar turns it off.
        ICONO_BOX.GetComponent<BoxCollider>().enabled = true;

        string titu = BD_titulo;
        string mens = BD_mensaje;
        if (BD_titulo == string.Empty) titu = GESTION_JS.IDIOM[62];
        if (BD_mensaje == string.Empty) mens = GESTION_JS.IDIOM[61];
        TB_big.newtexto2(titu, mens, size);


        TB_big.alignmentm(BD_alig);
        TB_big.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));

        FONDO_NOTA1.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(false, 1, BD_hoja);
        FONDO_NOTA2.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(false, 2, BD_hoja);
        FONDO_NOTA3.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(false, 3, BD_hoja);

        print("animar_aumentar");

        if (ID_EFECTO != 0)
        {
            ParticleSystem.ShapeModule shape = EFECTO_PS.shape;
            shape.box = new Vector3(3.8f, 5.7f, 0.1f);
            EFECTO_GO.transform.localPosition = new Vector3(0, -0.5f, 0);
        }

        if (BD_icono == 0)
        {
            ICONO.GetComponent<SpriteRenderer>().sprite = null;
        }
        else
        {
            if (BD_icono < 499)
            {
                escala_icono = 0.6f;
                ICONO.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_d(BD_icono, 0, "i" + BD_icono);
            }
            else
            {
                escala_icono = 0.44f;
                ICONO.GetComponent<SpriteRenderer>().sprite = PASTE_CUSTOM.GETCUSTOM(BD_icono - 500);
                v_custom = PASTE_CUSTOM.GETCUSTOM_INT(BD_icono - 500);
            }
            ICONO.transform.localScale = new Vector3(escala_icono, escala_icono, escala_icono);
        }

        GO_TEXTOS_BIG.SetActive(true);
        GO_TEXTOS_LITE.SetActive(false);

        float destino = 0;
        // Table notes open at x 22, the others at x 3.
        if (BD_TIPO == 0) destino = 22; else destino = 3;

        FONDO_NOTA2.SetActive(true);
        float a_open = 0;
        while (a_open < 0.4f)
        {
            yield return new WaitForSeconds(0.001f);
            float giro = Mathf.Lerp(random_nota, 0, a_open * 2.6f);
            Quaternion rotacion = transform.rotation;
            rotacion.z = giro;
            transform.rotation = rotacion;

            transform.position = Vector3.Lerp(transform.position, new Vector3(destino, 0.9f, -1), a_open);
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0.4f, 0.4f, 1), a_open);

            float sombra_y = Mathf.Lerp(-0.033f, -0.55f, a_open * 4); //espejo y
            Vector3 sombra_pos = SOMBRA_NOTA.transform.localPosition;
            sombra_pos.y = sombra_y;
            SOMBRA_NOTA.transform.localPosition = sombra_pos;

            float sombra_alto = Mathf.Lerp(0.46f, 0.71f, a_open * 4); //espejo y sclale
            Vector3 sombra_escala = SOMBRA_NOTA.transform.localScale;
            sombra_escala.y = sombra_alto;
            SOMBRA_NOTA.transform.localScale = sombra_escala;

            float fondo_y = Mathf.Lerp(-0.04f, -1.11f, a_open * 4);
            Vector3 fondo_pos = FONDO_MOVIL.transform.localPosition;
            fondo_pos.y = fondo_y;
            FONDO_MOVIL.transform.localPosition = fondo_pos;

            Vector3 fondo_centrado = FONDO_MOVIL.transform.localPosition;
            fondo_centrado.x = 0;
            FONDO_MOVIL.transform.localPosition = fondo_centrado;

            a_open = a_open + 0.015f;
            FONDO_NOTA2.SetActive(true);
        }

        // After the loop every value is snapped to its end, because the loop stops before a_open
        // reaches 1.
        FONDO_NOTA2.SetActive(true);

        Vector3 fondo_final = FONDO_MOVIL.transform.localPosition;
        fondo_final.x = 0;
        FONDO_MOVIL.transform.localPosition = fondo_final;

        Quaternion rotacion_final = transform.rotation;
        rotacion_final.z = 0;
        transform.rotation = rotacion_final;

        transform.position = new Vector3(destino, 0.9f, -1);
        transform.localScale = new Vector3(0.4f, 0.4f, 1);
    }

    /// <summary>
    /// Reverse of animar_abrir. It refreshes the compact text from the stored fields, swaps the
    /// text groups, shrinks the effect box and eases the card back to its list slot at scale 0.18,
    /// recomputing the slot each step in case the list scrolls. Afterwards it restores the closed
    /// backgrounds, the icon and the original tilt random_nota, hides FONDO_NOTA2, and clears
    /// animar_cerrar_boo.
    /// </summary>
    public IEnumerator animar_cerrar()
    {
        // The icon collider is turned off because the note is closing.
        ICONO_BOX.GetComponent<BoxCollider>().enabled = false;
        TB_lite.newtextolite2(BD_titulo, BD_mensaje, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));
        TB_lite.alignmentm(BD_alig);
        TB_lite.mifuente2(BD_font, COLOR_ARRAY.SELECTFONT(BD_font_color, ID_COLOR));

        GO_TEXTOS_BIG.SetActive(false);
        GO_TEXTOS_LITE.SetActive(true);
        float x_d_open = 0;
        if (orden % 2 == 0) if (BD_TIPO == 0) x_d_open = 16.2f; else x_d_open = 10.2f; else if (BD_TIPO == 0) x_d_open = 13.8f; else x_d_open = 7.8f;

        print("animar_disminuir");
        if (ID_EFECTO != 0)
        {
            ParticleSystem.ShapeModule shape = EFECTO_PS.shape;
            shape.box = new Vector3(1.47f, 1.45f, 0.1f);
            EFECTO_GO.transform.localPosition = new Vector3(0, 0, 0);
        }

        float a_close = 0;
        while (a_close < 0.4f)
        {
            page = (orden + 1) / 2;
            if (BD_TIPO == 1) algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y_arch; else algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y;
            yield return new WaitForSeconds(0.001f);

            float fondo_y = Mathf.Lerp(-1.11f, -0.04f,a_close * 4);
            Vector3 fondo_pos = FONDO_MOVIL.transform.localPosition;
            fondo_pos.y = fondo_y;
            FONDO_MOVIL.transform.localPosition = fondo_pos;

            Vector3 fondo_centrado = FONDO_MOVIL.transform.localPosition;
            fondo_centrado.x = 0;
            FONDO_MOVIL.transform.localPosition = fondo_centrado;

            float sombra_y = Mathf.Lerp(-0.55f, -0.033f, a_close * 4);
            Vector3 sombra_pos = SOMBRA_NOTA.transform.localPosition;
            sombra_pos.y = sombra_y;
            SOMBRA_NOTA.transform.localPosition = sombra_pos;

            float sombra_alto = Mathf.Lerp(0.71f, 0.46f, a_close * 4);
            Vector3 sombra_escala = SOMBRA_NOTA.transform.localScale;
            sombra_escala.y = sombra_alto;
            SOMBRA_NOTA.transform.localScale = sombra_escala;

            float giro = Mathf.Lerp(0,random_nota, a_close * 2.6f);
            Quaternion rotacion = transform.rotation;
            rotacion.z = giro;
            transform.rotation = rotacion;


            transform.position = Vector3.Lerp(transform.position, new Vector3(x_d_open, Mathf.Lerp(5.2f, -5.5f, algo), 0), a_close); //5.5f maximo derecha de pantalla 4.5
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0.18f, 0.18f, 0.18f), a_close);
            a_close = a_close + 0.015f;
        }

        FONDO_NOTA1.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(true, 1, BD_hoja);
        FONDO_NOTA2.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(true, 2, BD_hoja);
        FONDO_NOTA3.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_hojas(true, 3, BD_hoja);

        if (BD_icono == 0)
        {
            ICONO.GetComponent<SpriteRenderer>().sprite = null;
        }
        else
        {
            if (BD_icono < 499)
            {
                escala_icono = 0.6f;
                ICONO.GetComponent<SpriteRenderer>().sprite = ATLAS.SPRITE_d(BD_icono, 0, "i" + BD_icono);
            }
            else
            {
                escala_icono = 0.44f;
                ICONO.GetComponent<SpriteRenderer>().sprite = PASTE_CUSTOM.GETCUSTOM(BD_icono - 500);
                v_custom = PASTE_CUSTOM.GETCUSTOM_INT(BD_icono - 500);
            }
            ICONO.transform.localScale = new Vector3(escala_icono, escala_icono, escala_icono);
        }


        Vector3 fondo_final = FONDO_MOVIL.transform.localPosition;
        fondo_final.x = 0;
        FONDO_MOVIL.transform.localPosition = fondo_final;

        FONDO_NOTA2.SetActive(false);

        Quaternion rotacion_final = transform.rotation;
        rotacion_final.z = random_nota;
        transform.rotation = rotacion_final;

        // Clearing this flag releases the movement code in Update.
        animar_cerrar_boo = false;
        transform.localScale = new Vector3(0.18f, 0.18f, 0.18f);

    }

    /// <summary>
    /// Animates a card to its new slot after orden changed, but only when the card is on screen
    /// (algo strictly between 0 and 1) or id_bd is -1; otherwise it just updates page. In both
    /// cases oldorden is set at the end, which ends Update's difference check.
    /// </summary>
    public IEnumerator animar_orden()
    {
        float x_d_o = 0;
        if (orden % 2 == 0) if (BD_TIPO == 0) x_d_o = 16.2f; else x_d_o = 10.2f; else if (BD_TIPO == 0) x_d_o = 13.8f; else x_d_o = 7.8f;

        if ((algo > 0 && algo < 1) || id_bd == -1)
        {
            for (float a_o = 0; a_o < 0.4f; a_o = a_o + 0.025f)
            {
                yield return new WaitForSeconds(0.001f);
                page = (orden + 1) / 2;
                if (BD_TIPO == 1) algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y_arch; else algo = page * INPUT_A.porcentajestatic + INPUT_A.pos_y;

                // The target y is recomputed each step from the current scroll.
                transform.position = Vector3.Lerp(transform.position, new Vector3(x_d_o, Mathf.Lerp(5.2f, -5.5f, algo), 0), a_o); //5.5f maximo derecha de pantalla 4.5
            }
            oldorden = orden;
        }
        else
        {
            page = (orden + 1) / 2;
            oldorden = orden;
        }
    }
}
