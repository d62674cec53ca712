/*
 * Slides one header object in and another out whenever the shared static index HEADER changes,
 * while VAR_STATIC.LAPSUS is true. Update compares this instance's SHOW_HEADER with HEADER and
 * starts CHANGE_HEADER with the old and new indexes into GO_HEADER. The coroutine drives the two
 * objects along curva_entrar and curva_salir. It holds the static BLOCK_HEADER flag true for as
 * long as the transition runs.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class HEADER_JS : MonoBehaviour
{
    public AnimationCurve curva_entrar;
    public AnimationCurve curva_salir;
    [NonSerialized]
    public static int HEADER;
    [NonSerialized]
    public static bool BLOCK_HEADER;
    public int SHOW_HEADER;
    public GameObject[] GO_HEADER;

    public HEADER_JS() {
    }

    static HEADER_JS() {
    }

    public virtual void Start() {
    }

    public virtual void Update() {
        if (VAR_STATIC.LAPSUS && (SHOW_HEADER != HEADER)) {
            StartCoroutine(CHANGE_HEADER(SHOW_HEADER, HEADER));
            // Recording the new index in the same frame means one change starts exactly one
            // coroutine instead of one per frame.
            SHOW_HEADER = HEADER;
        }
    }

    /// <summary>
    /// HEADER1 is the outgoing index and HEADER2 the incoming one; the incoming object starts at x
    /// -16, y 1.4.
    /// </summary>
    public virtual System.Collections.IEnumerator CHANGE_HEADER(int HEADER1, int HEADER2) {
        BLOCK_HEADER = true;
        GO_HEADER[HEADER2].SetActive(true);
        GO_HEADER[HEADER2].transform.localPosition = new Vector3(GO_HEADER[HEADER2].transform.localPosition.x, 1.4f, GO_HEADER[HEADER2].transform.localPosition.z);
        GO_HEADER[HEADER2].transform.localPosition = new Vector3(-16, GO_HEADER[HEADER2].transform.localPosition.y, GO_HEADER[HEADER2].transform.localPosition.z);
        var COUNT = 0f;
        // COUNT grows by 0.025 per step, so both curves are sampled from 0 to just under 1 in
        // about 40 steps, each waiting at least 0.005 s.
        while ((COUNT < 1)) {
            yield return new WaitForSeconds(0.005f);
            GO_HEADER[HEADER2].transform.localPosition = new Vector3(curva_entrar.Evaluate(COUNT), GO_HEADER[HEADER2].transform.localPosition.y, GO_HEADER[HEADER2].transform.localPosition.z);
            GO_HEADER[HEADER1].transform.localPosition = new Vector3(GO_HEADER[HEADER1].transform.localPosition.x, curva_salir.Evaluate(COUNT), GO_HEADER[HEADER1].transform.localPosition.z);
            COUNT = (COUNT + 0.025f);
        }
        // After the loop both objects snap to fixed end values rather than the last curve sample:
        // incoming to x -21.5, y 1.4, outgoing to y 2.25 and then hidden.
        GO_HEADER[HEADER2].transform.localPosition = new Vector3(GO_HEADER[HEADER2].transform.localPosition.x, 1.4f, GO_HEADER[HEADER2].transform.localPosition.z);
        GO_HEADER[HEADER2].transform.localPosition = new Vector3(-21.5f, GO_HEADER[HEADER2].transform.localPosition.y, GO_HEADER[HEADER2].transform.localPosition.z);
        GO_HEADER[HEADER1].transform.localPosition = new Vector3(GO_HEADER[HEADER1].transform.localPosition.x, 2.25f, GO_HEADER[HEADER1].transform.localPosition.z);
        GO_HEADER[HEADER1].SetActive(false);
        BLOCK_HEADER = false;
    }
}
