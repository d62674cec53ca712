/*
 * Shows queued text messages one at a time on a rotating sign. Any code can add text through the
 * static Add_msg_id, which stores it under id_msg and then increments that counter; orden_msg is
 * the index of the next message to show. Update starts Mostrar_msg whenever orden_msg lags behind
 * id_msg and nothing is showing. The coroutine advances orden_msg when its animation ends, so
 * messages play in the order they were added.
 */
using UnityEngine;
using System;
using System.Collections;
using CatlikeCoding.TextBox;
using Boo.Lang.Runtime;

[System.Serializable]
public class Toast : MonoBehaviour
{
    [System.NonSerialized]
    public static int id_msg = 0;
    public AnimationCurve curva;
    [System.NonSerialized]
    public static UnityScript.Lang.Array msg = new UnityScript.Lang.Array();
    [System.NonSerialized]
    public static int orden_msg = 0;
    private bool mostrando = false;
    private float pos_ini = 0;
    private float pos_fin = 0;
    public float count = 0;
    public Camera mycamera;
    public GameObject GO_TEXT_msg = null;
    public SpriteRenderer GO_cartel;
    public TextBox TB_msg;
    [System.NonSerialized]
    public static GameObject GO_TEXT_msg_static = null;
    public Toast()
    {
        pos_ini = 260;
        pos_fin = 260;
    }

    public virtual void Start()
    {
        // Publishes the inspector text object statically; with several Toast instances, the last
        // one to start wins.
        GO_TEXT_msg_static = GO_TEXT_msg;
    }

    public virtual void Update()
    {
        if (orden_msg < id_msg && mostrando == false)
        {
            // The sign sprite is loaded when the first message is shown rather than at start.
            if (GO_cartel.sprite == null)
            {
                GO_cartel.sprite = ATLAS.SPRITE_SOLO("toast");
            }
            StartCoroutine(Mostrar_msg(orden_msg));
        }
    }

    public static void Add_msg_id(string msg_text)
    {
        int indice = id_msg;
        id_msg = indice + 1;
        msg[indice] = msg_text;
    }

    public virtual IEnumerator Mostrar_msg(int id)
    {   
        StartCoroutine(sound.sonidosolo_lapsus(30, 0.35f));
        // This is set before the first yield, so Update sees it on the next frame and starts no
        // second coroutine.
        mostrando = true;
        object texto = msg[id];
        TB_msg.newtextwithstyle(RuntimeServices.op_Addition(string.Empty, texto), COLOR_ARRAY.SELECTFONTAPP(0));
        count = 0;
        // Adding 0.007 per step gives 143 steps of at least 0.01 seconds each, so one toast lasts
        // about 1.43 seconds or longer while the curve drives the z angle over 0..1.
        while (count < 1)
        {
            yield return new WaitForSeconds(0.01f);
            Vector3 angulos = this.transform.localEulerAngles;
            angulos.z = curva.Evaluate(count);
            this.transform.localEulerAngles = angulos;
            count = count + 0.007f;
        }
        orden_msg++;
        mostrando = false;
    }

    public virtual IEnumerator Mostrar_msg_2(int id)
    {
        mostrando = true;
        object texto = msg[id];
        TB_msg.newtextwithstyle(RuntimeServices.op_Addition(string.Empty, texto), COLOR_ARRAY.SELECTFONTAPP(0));
        // Rotates the z angle in three linear phases: 260 to 340 in 25 steps, 340 to 380 in 154
        // steps, and 380 to 460 in 25 steps, then snaps it to 470.
        pos_ini = 260;
        pos_fin = 340;
        count = 0;
        while (count < 1)
        {
            yield return new WaitForSeconds(0.005f);
            Vector3 angulos_1 = this.transform.localEulerAngles;
            angulos_1.z = Mathf.Lerp(pos_ini, pos_fin, count);
            this.transform.localEulerAngles = angulos_1;
            count = count + 0.04f;
        }
        pos_ini = 340;
        pos_fin = 380;
        count = 0;
        while (count < 1)
        {
            yield return new WaitForSeconds(0.005f);
            Vector3 angulos_2 = this.transform.localEulerAngles;
            angulos_2.z = Mathf.Lerp(pos_ini, pos_fin, count);
            this.transform.localEulerAngles = angulos_2;
            count = count + 0.0065f;
        }
        pos_ini = 380;
        pos_fin = 460;
        count = 0;
        while (count < 1)
        {
            yield return new WaitForSeconds(0.005f);
            Vector3 angulos_3 = this.transform.localEulerAngles;
            angulos_3.z = Mathf.Lerp(pos_ini, pos_fin, count);
            this.transform.localEulerAngles = angulos_3;
            count = count + 0.04f;
        }
        Vector3 angulos_fin = this.transform.localEulerAngles;
        angulos_fin.z = 470;
        this.transform.localEulerAngles = angulos_fin;
        orden_msg++;
        mostrando = false;
    }

    public virtual void Main()
    {
    }
}
