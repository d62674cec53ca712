/*
 * Animates a loading indicator by scaling eight circles along one shared curve, fifty times a
 * second, with each circle offset by an eighth of the curve.
 */
using UnityEngine;
using System;

[System.Serializable]
public class LOADIND_ANIMA : MonoBehaviour
{
    public GameObject[] circulos;
    public AnimationCurve curva;
    public float count = 0;
    public float count2 = 0;
    public float circulo = 0;
    public virtual void Start()
    {
        InvokeRepeating("animar", 0, 0.02f);
    }

    public virtual void animar()
    {
        circulo = 7;
        // Walks indices 7 down to 0, so circulos needs at least eight entries; x and y both get
        // the same curve value.
        for (; circulo > - 1; circulo--)
        {
            Vector3 escala_y = circulos[(int)circulo].transform.localScale;
            escala_y.y = curva.Evaluate(count + circulo * 0.125f);
            circulos[(int)circulo].transform.localScale = escala_y;
            Vector3 escala_x = circulos[(int)circulo].transform.localScale;
            escala_x.x = curva.Evaluate(count + circulo * 0.125f);
            circulos[(int)circulo].transform.localScale = escala_x;
        }
        count = count + 0.015f;
        count2 = count2 + 1;
        // count wraps back into 0..1 after about 67 ticks of 0.015 each, and count2 counts the
        // ticks since the last wrap.
        if (count > 1)
        {
            count = count - 1;
            count2 = 0;
        }
    }

    public virtual void Main()
    {
    }
}
