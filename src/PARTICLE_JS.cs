/*
 * Plays particle effects at a given object. detonarmagia bursts coin particles at a spot, and
 * animar runs an unlock sequence in which an item pulses and its padlock fades out. Both first
 * move this object to the target and copy the target's layer onto the particle objects. animar
 * keeps its progress and the item's base scale in the instance fields COUNT, scale and scale_temp,
 * so two overlapping calls on the same component overwrite each other's values.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class PARTICLE_JS : MonoBehaviour
{
    public AnimationCurve curva_ITEM_1;
    public AnimationCurve curva_ITEM_2;
    public float COUNT = 0;
    public float scale = 0;
    public float scale_temp = 0;
    public ParticleSystem par1_1;
    public ParticleSystem par2_1;
    public ParticleSystem par3_1;
    public GameObject Gpar1_1;
    public GameObject Gpar2_1;
    public GameObject Gpar3_1;
    public ParticleSystem par1_2;
    public ParticleSystem par2_2;
    public ParticleSystem par3_2;
    public GameObject Gmoneda_2;
    public ParticleSystem moneda_2;
    public GameObject Gpar1_2;
    public GameObject Gpar2_2;
    public GameObject Gpar3_2;
    public virtual void Start()
    {
    }

    public virtual IEnumerator detonarmagia(GameObject LUGAR)
    {
        this.transform.position = LUGAR.transform.position;
        Vector3 posicion = this.transform.position;
        // z is forced to -8 after copying the target position, so only the target's x and y are
        // kept.
        posicion.z = - 8;
        this.transform.position = posicion;
        Gmoneda_2.gameObject.layer = LUGAR.layer;
        Gpar3_2.gameObject.layer = LUGAR.layer;
        // Coins come in four bursts 0.1 seconds apart, 15+15+15+10 = 55 in all, alongside 40
        // particles emitted at once.
        par3_2.Emit(40);
        moneda_2.Emit(15);
        yield return new WaitForSeconds(0.1f);
        moneda_2.Emit(15);
        yield return new WaitForSeconds(0.1f);
        moneda_2.Emit(15);
        yield return new WaitForSeconds(0.1f);
        moneda_2.Emit(10);
    }

    /// <summary>
    /// Unlock effect for a bought item: after 0.75 s, particles fire, the item scales along a curve
    /// and the padlock fades, then the padlock is hidden and the item scale restored. tipo picks
    /// the curve and particle set (1 or 2); any other value does nothing.
    /// </summary>
    public virtual IEnumerator animar(GameObject ITEM, GameObject CANDADO, SpriteRenderer S_CANDADO, int tipo)
    {
        BoxCollider CANDADO_b = (BoxCollider)CANDADO.GetComponent(typeof(BoxCollider));
        
        Debug.Log("animar");
        switch (tipo)
        {
            case 1:
                Gpar1_1.gameObject.layer = ITEM.layer;
                Gpar2_1.gameObject.layer = ITEM.layer;
                Gpar3_1.gameObject.layer = ITEM.layer;
                this.transform.position = ITEM.transform.position;
                yield return new WaitForSeconds(0.75f);
                par1_1.Emit(20);
                par2_1.Emit(20);
                par3_1.Emit(20);
                // The x scale is taken as the item's uniform base size; every step and the final
                // reset write it to all three axes.
                scale = ITEM.transform.localScale.x;
                // Disabling the padlock collider before the fade stops it from taking raycast hits
                // while it disappears.
                CANDADO_b.enabled = false;
            
                COUNT = 0;  
                // Adding 0.045 per step reaches 2 after 45 steps, each waiting at least one frame,
                // so the curve is sampled over 0..2.
                while (COUNT < 2) 
                {
                    scale_temp = scale * curva_ITEM_1.Evaluate(COUNT);
                    yield return new WaitForSeconds(0.005f);
                    // scale_temp is computed before the wait and applied after it, and COUNT
                    // advances only afterwards, so each step shows the curve value from before its
                    // increment.
                    ITEM.transform.localScale = new Vector3(scale_temp, scale_temp, scale_temp);
                    COUNT = COUNT + 0.045f;
                    Color color_1 = S_CANDADO.color;
                    // Alpha reaches zero once COUNT passes 0.5, at about the twelfth step, so the
                    // padlock is invisible for roughly the last three quarters of the loop.
                    color_1.a = 1 - COUNT * 2;
                    S_CANDADO.color = color_1;
                }
                CANDADO.SetActive(false);
                // Restores the exact base scale, whatever value the curve ends at.
                ITEM.transform.localScale = new Vector3(scale, scale, scale);
                break;   
            case 2: 
                // Runs the same sequence as case 1, using the _2 particle set and curva_ITEM_2.
                Gpar1_2.gameObject.layer = ITEM.layer;
                Gpar2_2.gameObject.layer = ITEM.layer;
                Gpar3_2.gameObject.layer = ITEM.layer;
                this.transform.position = ITEM.transform.position;
                yield return new WaitForSeconds(0.75f);
                par1_2.Emit(20);
                par2_2.Emit(20);
                par3_2.Emit(20);
            
                scale = ITEM.transform.localScale.x;
                CANDADO_b.enabled = false;
            
                COUNT = 0; 
                while (COUNT < 2) 
                {
                    scale_temp = scale * curva_ITEM_2.Evaluate(COUNT);
                    yield return new WaitForSeconds(0.005f);
                    ITEM.transform.localScale = new Vector3(scale_temp, scale_temp, scale_temp);
                    COUNT = COUNT + 0.045f;
                    Color color_2 = S_CANDADO.color;
                    color_2.a = 1 - COUNT * 2;
                    S_CANDADO.color = color_2;
                }
                CANDADO.SetActive(false);
                ITEM.transform.localScale = new Vector3(scale, scale, scale);
            
                break;   
        }
    }

    public virtual void Main()
    {
    }
}
