/*
 * Sets the PROMO text box once at start to GESTION_JS.IDIOM[92] with style SELECTFONTAPP(1).
 */
using System;
using UnityEngine;
using CatlikeCoding.TextBox;

[Serializable]
public class TEXTO_PROMO : MonoBehaviour
{
    public TextBox PROMO;
    
    public virtual void Start()
    {
        PROMO.newtextwithstyle(GESTION_JS.IDIOM[92], COLOR_ARRAY.SELECTFONTAPP(1));
    }
    
    public virtual void Update()
    { }
    
    public virtual void Main()
    { }
}
