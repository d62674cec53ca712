/*
 * At startup, activates the discounted shop object when the saved OFERTA flag is nonzero, and the
 * regular shop object otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class TIENDA_OFERTA : MonoBehaviour
{
    public GameObject G_tienda = null;
    public GameObject G_tienda50 = null;
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("OFERTA") != 0)
            G_tienda50.SetActive(true);
        else
            G_tienda.SetActive(true);
    }
    public virtual void Update()
    {
    }
}
