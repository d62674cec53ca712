/*
 * Assigns this object's SpriteRenderer sprite by name once the shared loading flag allows it;
 * unless bolean is true, cargarsprite polls VAR_STATIC.LAPSUS every 0.1 seconds before picking the
 * sprite.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class MYSPRITE : MonoBehaviour
{
    public float lapsus = 0;
    public int atlas = 0;
    public bool bolean;
    public string name_a;

    public virtual void Start()
    {
        StartCoroutine(cargarsprite());
    }

    public virtual IEnumerator cargarsprite()
    {
        if (bolean == false)
        {
            while (VAR_STATIC.LAPSUS == false)
            {
                yield return new WaitForSeconds(0.1f);
            }
        }
        
        // An atlas of -1 looks the name up with SPRITE_SOLO; any other value is passed on as the
        // atlas index.
        if (atlas == - 1)
        {
            ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_SOLO(name_a);
        }
        else
        {
            ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(atlas, name_a);
        }
    }

    public virtual void Main()
    {
    }
}
