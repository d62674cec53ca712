/*
 * Drives an event-date panel from static request flags that other code sets and this component's
 * Update consumes. When the panel is active, the first frame after Start loads the saved date from
 * INPUT_A.OPEN_event. If no date is saved, it opens the adapter's date picker instead. Each later
 * frame checks the flags in a fixed order: a date picked in the adapter, a delete by id, a full
 * clear, then scheduling a notification. The saved date and push ids live in INPUT_A statics,
 * which are shared with the code that reads and saves events.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using CatlikeCoding.TextBox;

[Serializable]
public class Panel_evento : MonoBehaviour
{
    public CS_ADAPTER CS_A;
    public TextBox TB_fecha0;
    public GameObject GO_TIME;
    public GameObject PANEL_ALL;
    public string date;
    /// <summary>
    /// Update resets each flag after handling it, except push, which stays set while date is empty
    /// and fires once a date exists.
    /// </summary>
    [NonSerialized]
    public static bool borrar;
    [NonSerialized]
    public static bool cargar;
    [NonSerialized]
    public static int borrar_id = -1;
    [NonSerialized]
    public static bool push;
    public string[] split_main;
    public string[] split_main2;
    
    public virtual void Start()
    {
        if (CS_A == null) CS_A = (CS_ADAPTER) GameObject.Find("CS").GetComponent("CS_ADAPTER");
        // The panel label is filled once, on the first frame PANEL_ALL is active.
        cargar = true;
    }
    
    public virtual void Update()
    {
        if (PANEL_ALL.activeSelf && cargar)
        {
            // The string "NULL" marks that no event is stored.
            if (INPUT_A.OPEN_event == "NULL")
            {
                CS_A.PICKER_DATE();
                TB_fecha0.newtextwithstyle(GESTION_JS.IDIOM[72], COLOR_ARRAY.SELECTFONTAPP(1));
            }
            else
            {
                CS_A.PICKER = true;
                date = INPUT_A.OPEN_event;
                TB_fecha0.newtextwithstyle(date, COLOR_ARRAY.SELECTFONTAPP(1));
                GO_TIME.SetActive(false);
            }
            cargar = false;
        }
        if (CS_A.fechamarcada)
        {
            CS_A.PICKER = true;
            // Builds "<date> <time>". The push step later sends the first ten characters of this
            // string to analytics.
            date = RuntimeServices.op_Addition(RuntimeServices.op_Addition(CS_A.GET_DATE(), " "), CS_A.GET_TIME());
            TB_fecha0.newtextwithstyle(date, COLOR_ARRAY.SELECTFONTAPP(1));
            CS_A.fechamarcada = false;
            GO_TIME.SetActive(false);
        }
        // -1 means no deletion is pending. The stored event and both push ids are cleared along
        // with it.
        if (borrar_id != -1)
        {
            Toast.Add_msg_id(GESTION_JS.IDIOM[71]);
            CS_A.BORRAR_ONE(borrar_id);
            INPUT_A.OPEN_event = "NULL";
            INPUT_A.OPEN_ID_PUSH_REAL = -1;
            INPUT_A.OPEN_ID_PUSH = -1;
            date = string.Empty;
            borrar_id = -1;
        }
        // Returns the panel to its empty state. If a real push id is stored, that notification and
        // its event are also removed.
        if (borrar)
        {
            CS_A.PICKER = false;
            GO_TIME.SetActive(true);
            CS_A.BORRARDATE();
            INPUT_A.OPEN_event = "NULL";
            date = string.Empty;
            TB_fecha0.newtextwithstyle(GESTION_JS.IDIOM[72], COLOR_ARRAY.SELECTFONTAPP(1));
            borrar = false;
            if (INPUT_A.OPEN_ID_PUSH_REAL != -1)
            {
                Toast.Add_msg_id(GESTION_JS.IDIOM[71]);
                INPUT_A.borrrarenevent();
                CS_A.BORRAR_ONE(INPUT_A.OPEN_ID_PUSH_REAL);
                INPUT_A.OPEN_ID_PUSH_REAL = -1;
                INPUT_A.OPEN_ID_PUSH = -1;
            }
        }
        // Both push ids take the adapter's ID_PUSH, which lets a later clear delete the
        // notification by OPEN_ID_PUSH_REAL.
        if (push && date != string.Empty)
        {
            LOG_A.analytics("NOTIFICACION", "CREAR", date.Substring(0, 10), 0);
            CS_A.NOTIFICAR(date, INPUT_A.OPEN_titulo, INPUT_A.OPEN_mensaje);
            INPUT_A.OPEN_event = date;
            INPUT_A.OPEN_ID_PUSH = CS_A.ID_PUSH;
            INPUT_A.OPEN_ID_PUSH_REAL = CS_A.ID_PUSH;
            Toast.Add_msg_id(GESTION_JS.IDIOM[70]);
            INPUT_A.salvarenevent();
            push = false;
            CS_A.PICKER = false;
        }
    }
    
    public virtual void Main()
    { }
}
