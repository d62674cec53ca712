/*
 * Scores ice cubes that enter a cup's trigger, counting the cup once and each cube, then spawning
 * a points animation worth valor.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Selector : MonoBehaviour
{
	private int puntosvaso;
	public int valor;
	public GameObject PF_SCORE;
	public GameObject VOLATIL_AQUI;
	public Selector()
	{
		valor = 1;
	}
	public virtual void crearscore(Vector2 POS)
	{
		GameObject score = null;
		GAME_SCORE_ANIMA anima = null;
		score = (GameObject)UnityEngine.Object.Instantiate(PF_SCORE, new Vector3(POS.x, POS.y, -1), Quaternion.Euler(new Vector3(0, 0, 0)));
		score.transform.parent = GameObject.Find("VOLATIL").transform;
		anima = (GAME_SCORE_ANIMA)score.GetComponent("GAME_SCORE_ANIMA");
		anima.MODO = 0;
		anima.PUNTOS = valor;
		GAME_ICE.D_CUBOS--;
	}
	public virtual void Start()
	{
	}
	public virtual void OnTriggerEnter2D(Collider2D collisionInfo)
	{
		if (!(collisionInfo.gameObject.name != "CUBITO"))
		{
			// puntosvaso makes only the first cube count the cup in vasostemp and G_VASOS.
			if (puntosvaso == 0)
			{
				GAME_ICE.vasostemp += 1;
				PlayerPrefs.SetInt("G_VASOS", PlayerPrefs.GetInt("G_VASOS") + 1);
				puntosvaso++;
			}
			GAME_ICE.cubitostemp += 1;
			// Renaming stops the cube from matching CUBITO again; reparenting carries it along
			// with the cup.
			collisionInfo.gameObject.name = "WIN";
			collisionInfo.gameObject.transform.parent = gameObject.transform.parent;
			crearscore(collisionInfo.gameObject.transform.position);
		}
	}
	public virtual void Main()
	{
	}
}
