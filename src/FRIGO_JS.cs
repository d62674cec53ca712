/*
 * Shows a shop lock over an unowned fridge item and swaps its sprite by whether the shared coin
 * total covers the cost. When the panel's purchase value equals this ID, it plays a purchase
 * animation and marks the item owned. Update polls static values each frame and redraws only when
 * they change. It also shows the check mark only on the currently selected fridge.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class FRIGO_JS : MonoBehaviour {
 public int ID_frigo;
 public GameObject GO_CHECK;
 private int frigo_open;
 public int coste;
 public bool posees;
 public GameObject block_tienda;
 private PARTICLE_JS PART_JS;
 private int MYMEMOCOIN;
 public virtual void Start (){
  loposees();
 }
 
 public virtual void loposees (){
  // Owned items, and installs with TIPO_APP_PAID set to a nonzero value, hide the lock entirely.
  if(!posees && PlayerPrefs.GetInt("TIPO_APP_PAID")==0){
  block_tienda.SetActive(true);
  dibujarcandado();
  // For example, ID 2 with cost 50 gives the name COSTEFRIGO_2-50.
  block_tienda.name = "COSTEFRIGO_"+ID_frigo+"-"+coste;
  }
  else{
   block_tienda.SetActive(false);
  
  }

 }
 
 public virtual void dibujarcandado (){
  if(coste <= VAR_STATIC.MEMOCOIN)
  ((SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado2"); 
  else
   ((SpriteRenderer)block_tienda.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "bloqueado1");
 }
 
 public virtual IEnumerator comprar (int size){
  // Reset first so that Update stops starting another purchase coroutine on the following frames.
  PANEL_JS.frigocomprado = -1;
  PART_JS = (PARTICLE_JS)(GameObject.Find("Particulas_u").GetComponent("PARTICLE_JS"));
  yield return StartCoroutine(PART_JS.animar(gameObject, block_tienda, ((SpriteRenderer)(block_tienda.gameObject.GetComponent(typeof(SpriteRenderer)))), size));
  // Ownership is set only after the animation finishes.
  posees = true;
 }
 
 public virtual void Update (){
 
  if(VAR_STATIC.MEMOCOIN!=MYMEMOCOIN) 
  {
  MYMEMOCOIN = VAR_STATIC.MEMOCOIN;
   if(!posees) dibujarcandado();
  }
  
   if(PANEL_JS.frigocomprado == ID_frigo) StartCoroutine(comprar(2));
   
   if(frigo_open != VAR_STATIC.FRIGO){
    frigo_open = VAR_STATIC.FRIGO;
     if(frigo_open == ID_frigo){
       GO_CHECK.SetActive(true);
     }
     else{
      GO_CHECK.SetActive(false);
     }
   }
   
 }
}
