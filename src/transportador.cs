/*
 * Removes ice cubes that hit this collider: each cube named CUBITO spawns a dirt marker and is
 * then renamed, stripped of colliders, grown and destroyed. The marker adds one dirt when its
 * flight ends.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class transportador : MonoBehaviour
{
	public int contador;
	public GameObject P_hielo_go;
	public ParticleSystem P_explota;
	public GameObject PF_SCORE;
	public GameObject VOLATIL_AQUI;
	public virtual void Start()
	{
	}
	public virtual void crearscore(Vector2 POS)
	{
		GameObject score = null;
		GAME_SCORE_ANIMA anima = null;
		score = (GameObject)UnityEngine.Object.Instantiate(PF_SCORE, new Vector3(POS.x, POS.y, -1), Quaternion.Euler(new Vector3(0, 0, 0)));
		score.transform.parent = GameObject.Find("VOLATIL").transform;
		anima = (GAME_SCORE_ANIMA)score.GetComponent("GAME_SCORE_ANIMA");
		// Mode 1 makes the marker call sumarsucio on arrival, which also undoes the D_camino
		// increment in tirarcubito.
		anima.MODO = 1;
		anima.PUNTOS = -1;
	}
	public virtual IEnumerator tirarcubito(GameObject cubito)
	{
		// The new name keeps later collisions with this cube from being handled again.
		cubito.name = "BORRAR";
		GAME_ICE.D_CUBOS--;
		GAME_ICE.D_camino++;
		yield return new WaitForSeconds(0.1f);
		// After a 0.1 second pause the colliders go off, so the cube stops interacting while it
		// grows.
		BoxCollider2D temp_box = (BoxCollider2D)cubito.GetComponent(typeof(BoxCollider2D));
		temp_box.enabled = false;
		CircleCollider2D temp_circle = (CircleCollider2D)cubito.GetComponent(typeof(CircleCollider2D));
		temp_circle.enabled = false;
		StartCoroutine(agrandar(cubito));
	}
	public virtual IEnumerator agrandar(GameObject cubito)
	{
		float rand = UnityEngine.Random.Range(1.005f, 1.025f);
		Vector3 localPosition = cubito.transform.localPosition;
		localPosition.z = -0.5f;
		cubito.transform.localPosition = localPosition;
		float m_m = 0;
		// About 60 steps of 0.01 seconds, each scaling x and y by rand; with rand 1.01 the cube
		// ends near 1.01^60, about 1.8 times its size.
		while (m_m < 3)
		{
			yield return new WaitForSeconds(0.01f);
			float x = cubito.transform.localScale.x * rand;
			Vector3 localScale = cubito.transform.localScale;
			localScale.x = x;
			cubito.transform.localScale = localScale;
			float y = cubito.transform.localScale.y * rand;
			localScale = cubito.transform.localScale;
			localScale.y = y;
			cubito.transform.localScale = localScale;
			m_m += 0.05f;
		}
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(cubito.gameObject);
	}
	public virtual void OnCollisionEnter2D(Collision2D collisionInfo)
	{
		Debug.Log("quitando COQUE");
		if (!(collisionInfo.gameObject.name != "CUBITO"))
		{
			crearscore(collisionInfo.gameObject.transform.position);
			StartCoroutine(tirarcubito(collisionInfo.gameObject));
		}
	}
	public virtual void Main()
	{
	}
}
