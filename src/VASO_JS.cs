/*
 * Moves a cup leftward at a speed scaled by GAME_ICE.VELOCIDAD, raising its selec object once past
 * x 0 and destroying itself past x -7.
 */
using System;
using UnityEngine;

[System.Serializable]
public class VASO_JS : MonoBehaviour
{
	public int id_vaso;
	public GameObject selec;
	public SpriteRenderer spriteback;
	public SpriteRenderer spritefront;
	public virtual void Start()
	{
		// Cups 0, 1, 4 and 7 take a random tint only once the score is over 100; cups 2 and 5
		// always do.
		if (id_vaso == 0 || id_vaso == 1 || id_vaso == 4 || id_vaso == 7)
		{
			if (!(GAME_SCORE.puntos <= 100))
			{
				cambiarcolor();
			}
		}
		if (id_vaso == 2 || id_vaso == 5)
		{
			cambiarcolor2();
		}
		InvokeRepeating("move", 0, 0.0096f);
	}
	public virtual void move()
	{
		transform.Translate(new Vector3(0.004f, 0, 0) * -1 * GAME_ICE.VELOCIDAD);
		if (!(transform.localPosition.x >= 0))
		{
			float y = selec.transform.position.y + 0.001f;
			Vector3 position = selec.transform.position;
			position.y = y;
			selec.transform.position = position;
		}
		if (!(transform.localPosition.x >= -7))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public virtual void cambiarcolor()
	{
		// Picks one of indices 0–3, the filled entries, and tints back and front alike.
		int num = UnityEngine.Random.Range(0, 4);
		spriteback.material.color = GAME_SCORE.colorvaso[num];
		spritefront.material.color = GAME_SCORE.colorvaso[num];
	}
	public virtual void cambiarcolor2()
	{
		int num = UnityEngine.Random.Range(0, 4);
		spriteback.material.color = GAME_SCORE.colorvaso2[num];
		spritefront.material.color = GAME_SCORE.colorvaso2[num];
	}
	public virtual void Main()
	{
	}
}
