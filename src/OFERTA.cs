/*
 * Runs a monthly sale banner when PlayerPrefs TIPO_APP_PAID is 0 and SESION is above 1. It steps
 * through stages by day of month and stores the last stage in the PlayerPrefs key "OFERTA". Start
 * decides whether to run veroferta, which picks and shows the stage. Stage 4 starts a
 * once-per-second countdown in CRONOMETRO to day date_cerrar at 21:00.
 */
using UnityEngine;
using System.Collections;
using System;
using Boo.Lang.Runtime;
using CatlikeCoding.TextBox;

[System.Serializable]
public class OFERTA : MonoBehaviour
{
	public TextBox TB_TIEMPO;

	public GameObject GO_CARTEL;

	private int date_abrir;

	private int date_aviso1;

	private int date_aviso2;

	private int date_aviso3;

	private int date_cerrar;

	private int dia;

	private DateTime fechaatual;

	private DateTime fechafinal;

	private TimeSpan cuentaatras;  public OFERTA() {date_abrir = (1);date_aviso1 = (6);date_aviso2 = (12);date_aviso3 = (18);date_cerrar = (20);}

	public virtual void Start()
	{
		if ((((UnityEngine.PlayerPrefs.GetInt("TIPO_APP_PAID")) == (0)) && ((UnityEngine.PlayerPrefs.GetInt("SESION")) > (1))))
		{
			fechaatual = System.DateTime.Now;
			// The end of the sale is day date_cerrar of the current month and year, at 21:00.
			fechafinal = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, date_cerrar, 21, 0, 0);
			dia = System.DateTime.Now.Day;
			if ((UnityEngine.PlayerPrefs.HasKey("OFERTA")) == (false))
			{
				UnityEngine.PlayerPrefs.SetInt("OFERTA", (0));
			}

			// A stored nonzero stage lets veroferta run even from day 20 on. There it stores stage
			// 0, which resets the cycle for the next month.
			if (((UnityEngine.PlayerPrefs.GetInt("OFERTA")) != (0)))
			{
				StartCoroutine(veroferta());
			}
			else if ((dia) < (date_cerrar))
			{
				StartCoroutine(veroferta());
			}
			
			UnityEngine.Debug.Log(" POSICION DE OFERTA" + (UnityEngine.PlayerPrefs.GetInt("OFERTA")));
		}

	}

	public virtual void cerraroferta()
	{
		GO_CARTEL.SetActive(false );
		CancelInvoke("CRONOMETRO");
	}

	public virtual IEnumerator veroferta()
	{
		int paso = (-1);
		// Days 1–5 give stage 1, 6–11 stage 2, 12–17 stage 3, 18–19 stage 4, and day 20 on gives
		// stage 0. Stages 1 to 3 are skipped when already stored, so each of their messages shows
		// once, while stage 4 repeats on every launch.
		if ((dia) < (date_aviso1))
		{
			if (((UnityEngine.PlayerPrefs.GetInt("OFERTA")) != (1)))
			{
				paso = (1);
			}

		}
		else if ((dia) < (date_aviso2))
		{
			if (((UnityEngine.PlayerPrefs.GetInt("OFERTA")) != (2)))
			{
				paso = (2);
			}

		}
		else if ((dia) < (date_aviso3))
		{
			if (((UnityEngine.PlayerPrefs.GetInt("OFERTA")) != (3)))
			{
				paso = (3);
			}

		}
		else if ((dia) < (date_cerrar))
		{
			paso = (4);
		}
		else
		{
			paso = (0);
		}
		
		if (((paso) != (-1)))
		{
			UnityEngine.Debug.Log("mostrando oferta" + paso);
			UnityEngine.PlayerPrefs.SetInt("OFERTA", (paso));
			yield return new UnityEngine.WaitForSeconds((0.1f));
			if (((paso) == (1)))
			{
				TB_TIEMPO.GAME((0), GESTION_JS.IDIOM[(147)]);
			}

			if (((paso) == (2)))
			{
				TB_TIEMPO.GAME((0), GESTION_JS.IDIOM[(148)]);
			}

			if (((paso) == (3)))
			{
				TB_TIEMPO.GAME((0), GESTION_JS.IDIOM[(149)]);
			}

			if (((paso) == (4)))
			{
				InvokeRepeating("CRONOMETRO", (0), (1));
			}

			if (((paso) != (0)))
			{
				GO_CARTEL.SetActive(true );
			}

		}
	}

	public virtual void CRONOMETRO()
	{
		fechaatual = System.DateTime.Now;
		cuentaatras = ((System.TimeSpan)(((System.DateTime)(fechafinal) - (System.DateTime)(fechaatual))));
		// The remaining time is split into hours, minutes and seconds, and hours are not wrapped
		// at 24, so 90061 seconds reads "25:01:01".
		int seg = global::UnityScript.Lang.UnityBuiltins.parseInt(cuentaatras.TotalSeconds);
		int seg2 = (seg % 60);
		int min = ((seg / 60) % 60);
		int hor = (seg / 3600);
		UnityEngine.Debug.Log("totalsegundos " + seg);
		// Past the deadline this hides the banner and stops the repeats, but this call still
		// writes the time text once.
		if (((seg) < (0)))
		{
			cerraroferta();
		}

		TB_TIEMPO.GAME((0), RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(hor.ToString("D2"), ":"), min.ToString("D2")), ":"), seg2.ToString("D2")));
	}
}
