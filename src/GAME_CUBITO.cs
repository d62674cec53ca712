/*
 * Plays a random collision sound and star particles on impact. It stays muted for the first 0.2 s,
 * and a quarter-second tick counter limits how often it fires.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class GAME_CUBITO : MonoBehaviour {
 public bool silencio;
 public int time;
 public int temptime;
 public virtual IEnumerator Start (){
  silencio = true;
  yield return new WaitForSeconds(0.2f);
  silencio = false;
  InvokeRepeating("TIME",0,0.25f);
 }

 public virtual void TIME (){
  time++;
 }
 
 public virtual IEnumerator OnCollisionEnter2D (Collision2D collisionInfo){
    if(!silencio){
     // The tick count must be at least two past the last sound.
     if(temptime+1<time){
	  temptime = time;
      // The integer Range excludes 40, so this picks sound 38 or 39.
      sound.sonidosologame(UnityEngine.Random.Range(38,40));
      GAME_PARTICULAS.estrella(transform.position, 4);
     }
	
    if(gameObject.name!="CUBITO"){
     silencio = true;
      yield return new WaitForSeconds(0.5f);
       Destroy(this);
     }
   }
 }
}
