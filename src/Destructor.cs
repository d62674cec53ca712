/*
 * Removes every object that enters this trigger, first counting and logging those named BORRAR.
 */
using UnityEngine;

[System.Serializable]
public class Destructor : MonoBehaviour {
 public int contador;
 public virtual void Start (){
 }
 
 public virtual void Update (){
 }
 
 public virtual void OnTriggerEnter2D (Collider2D collisionInfo){
   if(collisionInfo.gameObject.name=="BORRAR"){
    contador = contador + 1;
    Debug.Log("SUCIEDADS"+contador);
   }
   Destroy(collisionInfo.gameObject);
 }
}
