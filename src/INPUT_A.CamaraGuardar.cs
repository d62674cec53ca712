/*
 * Animates the camera between the app's screens and persists the open note to the database. Each
 * screen change is a coroutine that sets flags and HEADER_JS.HEADER first. It then moves the
 * camera in small timed steps, sampling either an AnimationCurve from crearcurva or a Lerp. At the
 * end it snaps the camera to the exact target and clears the busy flags such as move_nota. Saving
 * builds SQL UPDATE statements by string concatenation and runs them through
 * GESTION_JS.cargarbd(). Two nested generator classes hold hand-written state machines. One polls
 * for NOTE_ objects named by ids kept in PlayerPrefs and loads them once they appear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;

public partial class INPUT_A : MonoBehaviour
{
    public virtual IEnumerator ocultar_editar()
    {
        // en_fuente is copied into font before the loop because en_fuente is cleared at the end,
        // while the loop and the hide step still need its value.
        font = en_fuente;
        Debug.Log(RuntimeServices.op_Addition("en_fuente", en_fuente));
        ICONO_CUSTOM.enabled = true;
        GO_BACKEDIT.SetActive(false);
        StartCoroutine(sound.sonido(2));
        baliza = 0;
        float o_e = 0;
        // o_e rises by 0.01 to 0.3, about 30 passes, each at least one frame. Lerp uses o_e as its
        // weight from the current position, so the camera approaches (22, 0) without reaching it,
        // and the snap after the loop sets it exactly.
        while (o_e < 0.3f)
        {
            yield return new WaitForSeconds(0.001f);
            mycamera.transform.position = Vector3.Lerp(mycamera.transform.position, new Vector3(22, 0, -10), o_e);
            if (font)
            {
                OBJECT_FUENTE.transform.localPosition = new Vector3(Mathf.Lerp(OBJECT_FUENTE.transform.localPosition.x, 2, o_e), OBJECT_FUENTE.transform.localPosition.y, OBJECT_FUENTE.transform.localPosition.z);
                GO_M_FUENTE_SCORE.transform.localPosition = new Vector3(Mathf.Lerp(GO_M_FUENTE_SCORE.transform.localPosition.x, 3, o_e), GO_M_FUENTE_SCORE.transform.localPosition.y, GO_M_FUENTE_SCORE.transform.localPosition.z);
                GO_M_FUENTE.transform.localPosition = new Vector3(Mathf.Lerp(GO_M_FUENTE.transform.localPosition.x, 2, o_e), GO_M_FUENTE.transform.localPosition.y, GO_M_FUENTE.transform.localPosition.z);
            }
            o_e += 0.01f;
        }
        Debug.Log(RuntimeServices.op_Addition("en_fuente", font));
        // The font panels are hidden and the two menu objects are reset to x 3 and 2, so the next
        // opening starts from the same place. OBJECT_FUENTE is only hidden.
        if (font)
        {
            OBJECT_FUENTE.SetActive(false);
            GO_M_FUENTE_SCORE.SetActive(false);
            GO_M_FUENTE.SetActive(false);
            GO_M_FUENTE_SCORE.transform.localPosition = new Vector3(3, GO_M_FUENTE_SCORE.transform.localPosition.y, GO_M_FUENTE_SCORE.transform.localPosition.z);
            GO_M_FUENTE.transform.localPosition = new Vector3(2, GO_M_FUENTE.transform.localPosition.y, GO_M_FUENTE.transform.localPosition.z);
        }
        mycamera.transform.position = new Vector3(22, 0, -10);
        chosen = false;
        en_imanes = false;
        en_fuente = false;
        en_hojas = false;
    }
    public virtual bool estaeditando()
    {
        // True while any of the magnet, font or sheet editors is marked open.
        return en_imanes || en_fuente || en_hojas;
    }
    public virtual IEnumerator ocultar_custom()
    {
        // The flag is indexed at iman_pag + 2, so iman_pag must be at least -2 and the offset page
        // must lie inside en_pag_iman. mostrar_custom clears the same slot when it finishes.
        en_pag_iman[iman_pag + 2] = true;
        AnimationCurve curvatemp = crearcurva(14, 5.5f, 1);
        float m_m = 0;
        // m_m steps by 0.04 from 0, about 26 samples at 0.01 s each, so the last sample lands at
        // or just past 1 and the curve reaches its end value. The other curve-driven coroutines
        // use the same loop.
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(mycamera.transform.localPosition.x, curvatemp.Evaluate(m_m), mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        en_pixel = false;
    }
    public virtual IEnumerator mostrar_custom()
    {
        // en_pixel is set before the camera rises from y 5.5 to 14 and cleared by ocultar_custom
        // only after it has come back down.
        en_pixel = true;
        AnimationCurve curvatemp = crearcurva(5.5f, 14, 1);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(mycamera.transform.localPosition.x, curvatemp.Evaluate(m_m), mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        en_pag_iman[iman_pag + 2] = false;
    }
    public virtual IEnumerator mostrar_imanes()
    {
        ICONO_CUSTOM.enabled = false;
        StartCoroutine(sound.sonido(2));
        en_imanes = true;
        // baliza is 1 while the magnet editor is open, and ocultar_editar sets it back to 0.
        baliza = 1;
        en_pag_iman[iman_pag + 2] = true;
        AnimationCurve curvatemp = crearcurva(0, 5.5f, 1);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(mycamera.transform.localPosition.x, curvatemp.Evaluate(m_m), mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
    }
    public virtual IEnumerator ocultar_game()
    {
        HEADER_JS.HEADER = 0;
        // Both curves start from the camera's current world position and end at x 15, y 0. The
        // snap after the loop puts the camera there exactly.
        AnimationCurve curvatemp_x = crearcurva(mycamera.transform.position.x, 15, 2);
        AnimationCurve curvatemp_y = crearcurva(mycamera.transform.position.y, 0, 2);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(curvatemp_x.Evaluate(m_m), mycamera.transform.localPosition.y, mycamera.transform.localPosition.z);
            mycamera.transform.localPosition = new Vector3(mycamera.transform.localPosition.x, curvatemp_y.Evaluate(m_m), mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        en_game = false;
        en_notas = true;
        mycamera.transform.position = new Vector3(15, 0, -10);
    }
    public virtual IEnumerator mostrar_game()
    {
        Debug.Log("cargar playservice");
        BANNER_ADAPTER.sranking = 0;
        // A missing G_RECORD key in PlayerPrefs starts the game tutorial.
        if (!PlayerPrefs.HasKey("G_RECORD"))
            StartCoroutine(TUTORIAL.mostrar_tuto_game(1));
        HEADER_JS.HEADER = 8;
        en_game = true;
        AnimationCurve curvatemp_x = crearcurva(mycamera.transform.position.x, 6, 2);
        AnimationCurve curvatemp_y = crearcurva(mycamera.transform.position.y, -9, 2);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(curvatemp_x.Evaluate(m_m), mycamera.transform.localPosition.y, mycamera.transform.localPosition.z);
            mycamera.transform.localPosition = new Vector3(mycamera.transform.localPosition.x, curvatemp_y.Evaluate(m_m), mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        en_archivo = false;
        en_notas = false;
        move_nota = false;
        mycamera.transform.position = new Vector3(6, -9, -10);
        // The extra half second after the snap delays anything that yields on this coroutine.
        yield return new WaitForSeconds(0.5f);
    }
    public virtual IEnumerator mostrar_archivo()
    {
        HEADER_JS.HEADER = 1;
        move_nota = true;
        en_archivo = true;
        float m_a = 1;
        // m_a runs from 1 down to 0 in 0.025 steps, about 40 samples of curva_archivos.
        // ocultar_archivo samples the same curve in the opposite direction.
        while (m_a > 0)
        {
            yield return new WaitForSeconds(0.001f);
            mycamera.transform.position = new Vector3(curva_archivos.Evaluate(m_a), mycamera.transform.position.y, mycamera.transform.position.z);
            m_a -= 0.025f;
        }
        en_notas = false;
        move_nota = false;
        // The snap targets differ, x 9 here and x 15 in ocultar_archivo, so they must match the
        // ends of curva_archivos to avoid a jump.
        mycamera.transform.position = new Vector3(9, 0, -10);
    }
    public virtual IEnumerator ocultar_archivo()
    {
        en_notas = true;
        move_nota = true;
        HEADER_JS.HEADER = 0;
        float o_a = 0;
        while (o_a < 1)
        {
            yield return new WaitForSeconds(0.001f);
            mycamera.transform.position = new Vector3(curva_archivos.Evaluate(o_a), mycamera.transform.position.y, mycamera.transform.position.z);
            o_a += 0.025f;
        }
        move_nota = false;
        en_archivo = false;
        mycamera.transform.position = new Vector3(15, 0, -10);
    }
    public virtual IEnumerator mostrar_nota_arch()
    {
        StartCoroutine(sound.sonido(0));
        move_nota = true;
        HEADER_JS.HEADER = 3;
        // Moves the camera from x 9 to x 3. ocultar_nota_arch makes the reverse move from 3 to 9.
        AnimationCurve curvatemp = crearcurva(9, 3, 2);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(curvatemp.Evaluate(m_m), mycamera.transform.localPosition.y, mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        move_nota = false;
    }
    public virtual IEnumerator mostrar_nota()
    {
        StartCoroutine(sound.sonido(0));
        move_nota = true;
        HEADER_JS.HEADER = 2;
        AnimationCurve curvatemp = crearcurva(15, 22, 2);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(curvatemp.Evaluate(m_m), mycamera.transform.localPosition.y, mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        move_nota = false;
    }
    public virtual IEnumerator ocultar_nota_arch()
    {
        // The note fields are cleared before the camera leaves, so the list view shows no leftover
        // text.
        ITITULO = String.Empty;
        IMENSAJE = String.Empty;
        TITULO.text = String.Empty;
        MENSAJE.text = String.Empty;
        move_nota = true;
        HEADER_JS.HEADER = 1;
        AnimationCurve curvatemp = crearcurva(3, 9, 2);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(curvatemp.Evaluate(m_m), mycamera.transform.localPosition.y, mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        move_nota = false;
    }
    public virtual void salvarenbd(bool boo)
    {
        // -2 is Unity's SleepTimeout.SystemSetting, which gives screen dimming back to the device.
        Screen.sleepTimeout = -2;
        // When boo is true, WIDGET.capturar_W also gets the note's current id, text and style
        // values.
        if (boo)
            WIDGET.capturar_W(OPEN, ITITULO, IMENSAJE, OPEN_hoja, OPEN_icono, OPEN_color, OPEN_font, OPEN_COLOR_FONT, OPEN_alig);
        notas_JS.BD_titulo = ITITULO;
        OPEN_titulo = ITITULO;
        OPEN_mensaje = IMENSAJE;
        notas_JS.BD_mensaje = IMENSAJE;
        notas_JS.BD_event = OPEN_event;
        // Text values are quoted and have each ' doubled, so "it's" is stored as 'it''s'. A null
        // OPEN_event becomes an empty string. Numeric values such as OPEN_icono are appended
        // unquoted, and the row is chosen by OPEN.
        String CONS = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("UPDATE `NOTAS` SET `TITULO`='", ITITULO.Replace("'", "''")), "',`MENSAJE`='"), IMENSAJE.Replace("'", "''")), "',`ID_IMAN`="), OPEN_icono), ",`ID_HOJA`="), OPEN_hoja), ",`ID_FUENTE`="), OPEN_font), ",`ID_COLOR`="), OPEN_color), ",`SIZE`="), OPEN_SIZEREAL), " ,`ALIG`="), OPEN_alig), " ,`EVENTO`='"), (OPEN_event ?? String.Empty).Replace("'", "''")), "',`ID_PUSH`="), OPEN_ID_PUSH_REAL), ",`C_FONT`="), OPEN_COLOR_FONT), ",`EFECTO`="), OPEN_efecto), "   WHERE `ID`="), OPEN), " ");
        GESTION_JS.cargarbd().ExecuteNonQuery(CONS);
    }
    public static void borrrarenevent()
    {
        // EVENTO gets the four-letter text 'NULL', not an SQL NULL. This matches the "NULL" that
        // ocultar_nota stores in OPEN_event, and ID_PUSH -1 matches its reset value.
        String CONS = RuntimeServices.op_Addition(RuntimeServices.op_Addition("UPDATE `NOTAS` SET `EVENTO`='NULL',`ID_PUSH`=-1 WHERE `ID`=", OPEN), " ");
        GESTION_JS.cargarbd().ExecuteNonQuery(CONS);
    }
    /// <summary>
    /// Being static, this method and borrrarenevent can only read static fields, so OPEN,
    /// OPEN_event and OPEN_ID_PUSH_REAL are shared by all INPUT_A instances.
    /// </summary>
    public static void salvarenevent()
    {
        String CONS = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("UPDATE `NOTAS` SET `EVENTO`='", (OPEN_event ?? String.Empty).Replace("'", "''")), "',`ID_PUSH`="), OPEN_ID_PUSH_REAL), " WHERE `ID`="), OPEN), " ");
        GESTION_JS.cargarbd().ExecuteNonQuery(CONS);
    }
    public virtual IEnumerator vervideoads()
    {
        // viendoaps blocks a second overlapping call. A call made during the one-second wait does
        // nothing.
        if (!viendoaps)
        {
            viendoaps = true;
            BANNER_ADAPTER.svar1 = 1;
            // PlayerPrefs.GetInt returns 0 for a missing key, so the first video stores 1.
            PlayerPrefs.SetInt("videovistos", PlayerPrefs.GetInt("videovistos") + 1);
            yield return new WaitForSeconds(1);
            VAR_STATIC.MEMOCOIN += 25;
            viendoaps = false;
        }
    }
    public virtual IEnumerator ocultar_nota(bool boo)
    {
        BANNER_ADAPTER.sverbaner = true;
        // When boo is true the note is saved and passed to the widget before any field is reset,
        // because the save reads those fields.
        if (boo)
            salvarenbd(true);
        ITITULO = String.Empty;
        IMENSAJE = String.Empty;
        TITULO.text = String.Empty;
        MENSAJE.text = String.Empty;
        // These are the values of a closed note: id 0, size 5, no push id (-1) and event "NULL".
        OPEN = 0;
        OPEN_icono = 0;
        OPEN_hoja = 0;
        OPEN_font = 0;
        OPEN_color = 0;
        OPEN_size = 5;
        OPEN_alig = 0;
        OPEN_ID_PUSH_REAL = -1;
        OPEN_ID_PUSH = -1;
        OPEN_event = "NULL";
        // The magnet and sheet pages are reset with the old page numbers, and only then are the
        // page counters zeroed.
        pag_style_reiniciar(GO_IMANES, GO_HOJAS, iman_pag, hoja_pag);
        iman_pag = 0;
        hoja_pag = 0;
        font_pag = 0;
        StartCoroutine(pag_FONT());
        move_nota = true;
        HEADER_JS.HEADER = 0;
        AnimationCurve curvatemp = crearcurva(22, 15, 2);
        AnimationCurve curvatemp2 = null;
        // Builds a vertical curve from the current height down to 0 when the camera is raised.
        // Otherwise it builds a flat curve at 0, so the loop still sets y in both cases.
        if (mycamera.transform.localPosition.y != 0)
            curvatemp2 = crearcurva(mycamera.transform.localPosition.y, 0, 2);
        else
            curvatemp2 = crearcurva(0, 0, 2);
        float m_m = 0;
        while (m_m < 1.04f)
        {
            yield return new WaitForSeconds(0.01f);
            mycamera.transform.localPosition = new Vector3(curvatemp.Evaluate(m_m), mycamera.transform.localPosition.y, mycamera.transform.localPosition.z);
            mycamera.transform.localPosition = new Vector3(mycamera.transform.localPosition.x, curvatemp2.Evaluate(m_m), mycamera.transform.localPosition.z);
            m_m += 0.04f;
        }
        move_nota = false;
    }
    #region Local IEnumerator Classes
    /// <summary>
    /// Generator that gives each GetEnumerator call a fresh enumerator, so every run starts in the
    /// default state with intentos at 0.
    /// </summary>
    [Serializable]
    internal sealed class CARGARONIMAGE_generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal INPUT_A owner;
        public CARGARONIMAGE_generator(INPUT_A self_)
        {
            owner = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new CARGARONIMAGE_enumerator(owner);
        }

        [Serializable]
        internal sealed class CARGARONIMAGE_enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// intentos counts polls of 0.15 s. nota_abierta and nota_abrir keep the found notes
            /// between steps.
            /// </summary>
            internal int intentos;
            internal NOTAS_JS nota_abierta;
            internal NOTAS_JS nota_abrir;
            internal INPUT_A owner;
            public CARGARONIMAGE_enumerator(INPUT_A self_)
            {
                owner = self_;
            }
            public override bool MoveNext()
            {
                // The number passed to Yield or YieldDefault is the case that runs on the next
                // MoveNext. The default case is the first entry, 2 and 4 are polling, 3 and 5 are
                // loading, and 1 is finished. Example: with NOTA_ABIERTA 7, the default case sees
                // no NOTE_7 and goes to 2. State 2 repeats until NOTE_7 exists, then 3 loads it
                // and checks ABRIRNOTA.
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        intentos++;
                        return esperar_nota_abierta();
                    case 3:
                        cargar_nota_abierta();
                        return comprobar_abrirnota();
                    case 4:
                        intentos++;
                        return esperar_abrirnota();
                    case 5:
                        cargar_abrirnota();
                        YieldDefault(1);
                        return false;
                    default:
                        // With no NOTA_ABIERTA key, the restored-note stage is skipped and only
                        // ABRIRNOTA is checked.
                        intentos = 0;
                        if (PlayerPrefs.HasKey("NOTA_ABIERTA"))
                            return esperar_nota_abierta();
                        return comprobar_abrirnota();
                }
            }
            private bool esperar_nota_abierta()
            {
                // Polls every 0.15 s for at most 200 tries, which is about 30 s. After that it
                // moves on to the loading state, which loads nothing if no NOTE_ object appeared.
                if (intentos < 200 && GameObject.Find(RuntimeServices.op_Addition("NOTE_", PlayerPrefs.GetInt("NOTA_ABIERTA"))) == null)
                    return Yield(2, new WaitForSeconds(0.15f));
                return Yield(3, new WaitForSeconds(0.15f));
            }
            private void cargar_nota_abierta()
            {
                // After 200 tries the note no longer exists, so only the key is deleted.
                if (intentos < 200)
                {
                    // CARGA_UI runs before CARGARNOTA is started, and the note is then marked
                    // visible.
                    owner.CARGA_UI();
                    nota_abierta = (NOTAS_JS)GameObject.Find(RuntimeServices.op_Addition("NOTE_", PlayerPrefs.GetInt("NOTA_ABIERTA"))).GetComponent("NOTAS_JS");
                    owner.StartCoroutine(owner.CARGARNOTA(nota_abierta, RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("NOTA_ABIERTA")), false));
                    nota_abierta.vision = true;
                }
                // The key is deleted whether or not the note loaded, so a later run skips this
                // stage.
                PlayerPrefs.DeleteKey("NOTA_ABIERTA");
            }
            private bool comprobar_abrirnota()
            {
                // intentos is reset so the second wait gets its own 200 tries.
                if (PlayerPrefs.HasKey("ABRIRNOTA"))
                {
                    intentos = 0;
                    return esperar_abrirnota();
                }
                YieldDefault(1);
                return false;
            }
            private bool esperar_abrirnota()
            {
                // Same polling as esperar_nota_abierta, but for the id under ABRIRNOTA, moving to
                // state 4 to retry or 5 to load.
                if (intentos < 200 && GameObject.Find(RuntimeServices.op_Addition("NOTE_", PlayerPrefs.GetInt("ABRIRNOTA"))) == null)
                    return Yield(4, new WaitForSeconds(0.15f));
                return Yield(5, new WaitForSeconds(0.15f));
            }
            private void cargar_abrirnota()
            {
                if (intentos < 200)
                {
                    owner.CARGA_UI();
                    nota_abrir = (NOTAS_JS)GameObject.Find(RuntimeServices.op_Addition("NOTE_", PlayerPrefs.GetInt("ABRIRNOTA"))).GetComponent("NOTAS_JS");
                    owner.StartCoroutine(owner.CARGARNOTA(nota_abrir, RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("ABRIRNOTA")), false));
                    nota_abrir.vision = true;
                    // Besides loading the note, this opens panel 11. It finds the mostarfoto
                    // component by object name only the first time, then passes it
                    // mostarfoto1.SPRITE.
                    owner.mostrarelpanel(11);
                    if (owner.mostarfoto == null)
                        owner.mostarfoto = (mostarfoto)GameObject.Find("FOTOMARCADA_FOTOMARCADA").GetComponent("mostarfoto");
                    owner.mostarfoto.cargarsprite(mostarfoto1.SPRITE);
                }
                PlayerPrefs.DeleteKey("ABRIRNOTA");
            }
        }
    }
    [Serializable]
    internal sealed partial class input_game_generator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Holds the owning component so each new enumerator can act on it.
        /// </summary>
        internal INPUT_A owner;
        public input_game_generator(INPUT_A self_)
        {
            owner = self_;
        }
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new input_game_enumerator(owner);
        }

        [Serializable]
        internal sealed partial class input_game_enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Values are kept as fields so they last across the steps of the state machine. The
            /// _main fields sit beside plain fields of the same names, and boton_game is a separate
            /// field.
            /// </summary>
            internal bool touch_main;
            internal String[] split_main;
            internal String genero_main;
            internal String accion_main;
            internal String boton_main;
            internal String[] split;
            internal String genero;
            internal String accion;
            internal String boton;
            internal String boton_game;
            internal int alfa_con_sonido;
            internal Color color_con_sonido;
            internal float alfa_sin_sonido;
            internal Color color_sin_sonido;
            internal INPUT_A owner;
            public input_game_enumerator(INPUT_A self_)
            {
                owner = self_;
            }
        }
    }
    #endregion
}
