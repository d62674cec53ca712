/*
 * Every half second shows the next texto entry in TB_TIEMPO; past the last one, one tick only
 * resets the index to zero.
 */
using System;
using CatlikeCoding.TextBox;
using UnityEngine;

[Serializable]
public class testidiomas : MonoBehaviour
{
    public int count = 0;
    public string[] texto = null;
    public TextBox TB_TIEMPO = null;
    public virtual void Start()
    {
        InvokeRepeating("CRONOMETRO", 0, 0.5f);
    }
    public virtual void CRONOMETRO()
    {
        if (count < texto.Length)
        {
            TB_TIEMPO.GAME(0, texto[count]);
            count++;
        }
        else
          count = 0;
    }
}
