/*
 * Keeps the ice game's score and dirt in static state and draws each as a ten-segment bar. Start
 * fills the color tables, the point thresholds and the coin rewards, then builds the bars, so it
 * has to run before anything calls sumarpuntos or sumarsucio. Points arrive through sumarpuntos,
 * which updates the LED and either fills the left bar toward the current threshold or, on reaching
 * it, pays coins and moves on to the next threshold. Dirt arrives through sumarsucio, which
 * empties the right bar one segment per ten dirt and ends the game at 100.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GAME_SCORE : MonoBehaviour
{
	[NonSerialized]
	static public float puntos;
	[NonSerialized]
	static public float suciedad;
	public GameObject PF_BARRA;
	[NonSerialized]
	static public Color[] colorbarra = new Color[4];
	[NonSerialized]
	static public Color[] colorvaso = new Color[5];
	[NonSerialized]
	static public Color[] colorvaso2 = new Color[5];
	[NonSerialized]
	static public int COLOR_TERMOMETRO;
	[NonSerialized]
	static public int tramo;
	/// <summary>
	/// Last segment index shown on the points bar, -1 when empty; llenarbarra compares against it
	/// so the sound and redraw happen only on a change.
	/// </summary>
	[NonSerialized]
	static public int n_barra = -1;
	/// <summary>
	/// Index of the dirt segment last hidden, -1 when none; llenarbarra_s uses it the same way.
	/// </summary>
	[NonSerialized]
	static public int n_barra_s = -1;
	/// <summary>
	/// Point target of each tramo, paired by index with p_recibidos, the coins paid on reaching it.
	/// </summary>
	[NonSerialized]
	static public float[] p_necesarios = new float[11];
	[NonSerialized]
	static public int[] p_recibidos = new int[11];
	/// <summary>
	/// Point total at which the current tramo began, so the bar measures progress from the previous
	/// threshold.
	/// </summary>
	[NonSerialized]
	static public int restar;
	[NonSerialized]
	static public GameObject[] BARRA1 = new GameObject[10];
	[NonSerialized]
	static public SpriteRenderer[] SPRITE1 = new SpriteRenderer[10];
	[NonSerialized]
	static public GameObject[] BARRA2 = new GameObject[10];
	[NonSerialized]
	static public SpriteRenderer[] SPRITE2 = new SpriteRenderer[10];
	public virtual void Start()
	{
		colorbarra[0] = new Color(1f, 0.98f, 0.235f, 1f);
		colorbarra[1] = new Color(1f, 0.667f, 0.157f, 1f);
		colorbarra[2] = new Color(0.941f, 0.294f, 0.078f, 1f);
		colorbarra[3] = new Color(1f, 0.157f, 0.157f, 1f);
		colorvaso[0] = new Color(0.941f, 0.569f, 0.569f, 1f);
		colorvaso[1] = new Color(1f, 0.667f, 0.961f, 1f);
		colorvaso[2] = new Color(0.784f, 0.941f, 0.569f, 1f);
		colorvaso[3] = new Color(0.627f, 0.98f, 0.961f, 1f);
		colorvaso2[0] = new Color(0.941f, 0.569f, 0.569f, 1f);
		colorvaso2[1] = new Color(1f, 0.667f, 0.961f, 1f);
		colorvaso2[2] = new Color(0.784f, 0.941f, 0.569f, 1f);
		colorvaso2[3] = new Color(0.627f, 0.98f, 0.961f, 1f);
		p_necesarios[0] = 50;
		p_necesarios[1] = 100;
		p_necesarios[2] = 200;
		p_necesarios[3] = 350;
		p_necesarios[4] = 550;
		p_necesarios[5] = 750;
		p_necesarios[6] = 1000;
		p_necesarios[7] = 1500;
		p_necesarios[8] = 2500;
		p_necesarios[9] = 5000;
		p_necesarios[10] = 9999;
		p_recibidos[0] = 1;
		p_recibidos[1] = 2;
		p_recibidos[2] = 5;
		p_recibidos[3] = 10;
		p_recibidos[4] = 15;
		p_recibidos[5] = 25;
		p_recibidos[6] = 50;
		p_recibidos[7] = 75;
		p_recibidos[8] = 125;
		p_recibidos[9] = 250;
		p_recibidos[10] = 500;
		crearbarras();
		// The coin LEDs start on the reward for the current tramo.
		GAME_LED_M.numero = p_recibidos[tramo];
		GAME_LED_M1.numero = p_recibidos[tramo];
	}
	public virtual void crearbarras()
	{
		// Left (points) bar: ten segments stacked upward from y -0.66 in 0.1 steps, index 0 at the
		// bottom, all fully transparent until points arrive.
		int num = 0;
		while (num < 10)
		{
			BARRA1[num] = (GameObject)UnityEngine.Object.Instantiate(PF_BARRA, new Vector2(0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 0f)));
			BARRA1[num].transform.parent = transform;
			Vector3 localPosition = BARRA1[num].transform.localPosition;
			localPosition.x = -0.77f;
			BARRA1[num].transform.localPosition = localPosition;
			localPosition = BARRA1[num].transform.localPosition;
			localPosition.y = -0.66f + 0.1f * num;
			BARRA1[num].transform.localPosition = localPosition;
			SPRITE1[num] = (SpriteRenderer)BARRA1[num].GetComponent(typeof(SpriteRenderer));
			Color color = SPRITE1[num].material.color;
			color.a = 0f;
			SPRITE1[num].material.color = color;
			num++;
		}
		// Right (dirt) bar: ten segments stacked downward from y 0.24, index 0 at the top, all
		// opaque in the first color.
		int num6 = 0;
		while (num6 < 10)
		{
			BARRA2[num6] = (GameObject)UnityEngine.Object.Instantiate(PF_BARRA, new Vector2(0f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 0f)));
			BARRA2[num6].transform.parent = transform;
			Vector3 localPosition2 = BARRA2[num6].transform.localPosition;
			localPosition2.x = 0.77f;
			BARRA2[num6].transform.localPosition = localPosition2;
			localPosition2 = BARRA2[num6].transform.localPosition;
			localPosition2.y = 0.24f - 0.1f * num6;
			BARRA2[num6].transform.localPosition = localPosition2;
			SPRITE2[num6] = (SpriteRenderer)BARRA2[num6].GetComponent(typeof(SpriteRenderer));
			SPRITE2[num6].material.color = colorbarra[0];
			COLOR_TERMOMETRO = 0;
			num6++;
		}
	}
	/// <summary>
	/// Only indices 1, 4 and 7 change anything: the segments below switch to the next warning color
	/// and COLOR_TERMOMETRO records the step. Example: n 4 paints segments 5 through 9 with
	/// colorbarra[2].
	/// </summary>
	public static void colorearbarra(int n)
	{
		int num;
		if (n == 1)
		{
			COLOR_TERMOMETRO = 1;
			num = 9;
			while (num >= n + 1)
			{
				SPRITE2[num].material.color = colorbarra[1];
				num--;
			}
		}
		if (n == 4)
		{
			COLOR_TERMOMETRO = 2;
			num = 9;
			while (num >= n + 1)
			{
				SPRITE2[num].material.color = colorbarra[2];
				num--;
			}
		}
		if (n == 7)
		{
			COLOR_TERMOMETRO = 3;
			num = 9;
			while (num >= n + 1)
			{
				SPRITE2[num].material.color = colorbarra[3];
				num--;
			}
		}
	}
	public static void sumarsucio()
	{
		// Pairs with the D_camino increment in transportador.tirarcubito, whose dirt marker ends
		// its flight here.
		GAME_ICE.D_camino--;
		suciedad += 1;
		sound.sonidosologame(45);
		cambiarsuciedad();
	}
	public static void cambiarsuciedad()
	{
		GAME_LED_S.numero = (int)suciedad;
		// Maps dirt to a segment: 0–9 gives -1, 10–19 gives 0, and 100 gives 9. Example: 37 dirt
		// gives floor(3.7 - 1) = 2.
		llenarbarra_s((int)Mathf.Floor(suciedad / 10 - 1));
		// At 100 dirt or more the game stops.
		if (!(suciedad < 100))
		{
			Debug.Log("GAME OVER");
			GAME_ICE.STOP = true;
			GAME_ICE.GAMEOVER = true;
			sound.pararmotor();
		}
	}
	public static void llenarbarra_s(int barra)
	{
		if (barra == n_barra_s)
		{
			return;
		}
		Debug.Log("n_barra_s" + n_barra_s);
		// Tested against the previous index, before it is overwritten.
		if (!(barra == -1 || n_barra_s == 9))
		{
			sound.sonidosologame(42);
		}
		n_barra_s = barra;
		// -1 restores every dirt segment to the first color, opaque.
		if (n_barra_s == -1)
		{
			int num = 0;
			while (num < 10)
			{
				SPRITE2[num].material.color = colorbarra[0];
				num++;
			}
		}
		else
		{
			// Hides only this segment; since sumarsucio raises dirt one unit at a time, each
			// segment is reached in turn and the bar empties from the top.
			Color color = SPRITE2[n_barra_s].material.color;
			color.a = 0f;
			SPRITE2[n_barra_s].material.color = color;
			colorearbarra(n_barra_s);
		}
	}
	public static void sumarpuntos(int p)
	{
		puntos += p;
		// Adds one to G_CUBITOS per call, whatever p is.
		PlayerPrefs.SetInt("G_CUBITOS", PlayerPrefs.GetInt("G_CUBITOS") + 1);
		sound.sonidosologame(44);
		cambiarbarra();
	}
	public static void llenarbarra(int barra)
	{
		Debug.Log("llenarbarra" + barra);
		if (barra != n_barra)
		{
			n_barra = barra;
			sound.sonidosologame(41);
			// -1 hides every segment; otherwise segments 0 through barra become opaque and higher
			// ones are left as they are.
			if (n_barra == -1)
			{
				int num = 0;
				while (num < 10)
				{
					Color color = SPRITE1[num].material.color;
					color.a = 0f;
					SPRITE1[num].material.color = color;
					num++;
				}
			}
			else
			{
				int num = 0;
				while (num <= barra)
				{
					Color color = SPRITE1[num].material.color;
					color.a = 1f;
					SPRITE1[num].material.color = color;
					num++;
				}
			}
		}
	}
	public static void cambiarbarra()
	{
		GAME_LED.numero = (int)puntos;
		Debug.Log("TRAMO" + p_necesarios[tramo]);
		// Below the target, the bar shows progress within the current tramo, truncated to 0–9.
		// Example: restar 50, target 100 and 80 points give (80-50)*10/50 = 6, so segments 0–6
		// show.
		if (!(p_necesarios[tramo] <= puntos))
		{
			llenarbarra((int)((puntos - restar) * 10 / (p_necesarios[tramo] - restar)));
			return;
		}
		// The final threshold (index 10) pays once: after it, restar equals its target.
		if (restar == (int)p_necesarios[tramo]) return;
		// Reaching the target empties the bar, makes the target the new base and pays this tramo's
		// coins to the saved total, the run total and the static counter.
		llenarbarra(-1);
		restar = (int)p_necesarios[tramo];
		PlayerPrefs.SetInt("G_MEMOCOIN", PlayerPrefs.GetInt("G_MEMOCOIN") + p_recibidos[tramo]);
		GAME_ICE.memotemp += p_recibidos[tramo];
		Debug.Log("GANAS " + p_recibidos[tramo] + " MEMOCOINS");
		sound.sonidosologame(46);
		VAR_STATIC.MEMOCOIN += p_recibidos[tramo];
		// tramo stays on the final threshold, the last index of both arrays.
		if (tramo < 10) tramo++;
		// The coin LEDs now show the reward of the tramo being played for.
		GAME_LED_M.numero = p_recibidos[tramo];
		GAME_LED_M1.numero = p_recibidos[tramo];
	}
	public virtual void Main()
	{
	}
}
