/*
 * Runs a step-by-step tutorial overlay. After a one-second wait, Start either shows a promo prefab
 * or begins the tutorial, and cerrarpromo picks the tutorial up again once the promo is closed.
 * mostrar_tuto shows one step by id: it marks the step seen in GESTION_JS.TUTO and saves it, fills
 * the per-step tables the first time, sets up the panel from the sign of fin, and slides the panel
 * to fin. cargar_tuto picks the buttons and text for the step. animarolas sways the pointer for as
 * long as INPUT_A.en_tuto stays true, and ocultar_tuto or omitir_tuto clear that flag.
 */
using System;
using System.Collections;
using UnityEngine;
using CatlikeCoding.TextBox;

[Serializable]
public class TUTORIAL_JS : MonoBehaviour
{
	public GameObject[] GO_MARCAS;
	public GameObject GO_TUTO;
	public GameObject GO_CONJUNTO;
	public GameObject GO_PAPEL;
	public GameObject GO_NEXT;
	public GameObject GO_EXIT;
	public GameObject CARTEL_PROMO;
	public GameObject TEMP;
	public bool clickfuera;
	/// <summary>
	/// Button mode for each step id: 1 shows the next button, 2 shows the exit button, 0 shows
	/// neither.
	/// </summary>
	int[] next;
	/// <summary>
	/// Target y for the sliding panel. Its sign also decides whether the panel enters from below
	/// (negative) or from above (zero or positive).
	/// </summary>
	float[] fin;
	/// <summary>
	/// Text scale for each step, passed to print_tuto.
	/// </summary>
	float[] size_text;
	public GameObject TEXT_2;
	public TextBox TEXT;
	public TextBox OMITIR;
	public TextBox AHORANO;
	public TextBox VALORAR;
	/// <summary>
	/// Lets cargararray fill the tables only once, on the first mostrar_tuto that actually displays
	/// a step.
	/// </summary>
	bool arraycargadas;
	/// <summary>
	/// Id of the step whose marker is showing, so the next step and ocultar_tuto can hide that
	/// marker.
	/// </summary>
	public int tutoactual;
	/// <summary>
	/// Handle to the running sway from mostrar_tuto, kept so the next step can stop it.
	/// </summary>
	Coroutine olas;

	public TUTORIAL_JS()
	{
		// Sized for step ids 0 to 20. mostrar_tuto reads fin[id] even for steps already seen, so
		// an id of 21 or more throws.
		next = new int[21];
		fin = new float[21];
		size_text = new float[21];
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(1f);
		// PlayerPrefs.GetInt returns 0 for a missing key, so the promo appears only once APPTURBO
		// has been set to 1 and before cerrarpromo sets APPTURBO2.
		if (PlayerPrefs.GetInt("APPTURBO") == 1 && PlayerPrefs.GetInt("APPTURBO2") == 0)
		{
			// The instance is kept in TEMP so that cerrarpromo can destroy it.
			TEMP = (GameObject)Instantiate(CARTEL_PROMO, new Vector2(-5f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 0f)));
		}
		else
		{
			mostrartutos();
		}
	}

	/// <summary>
	/// Expects TEMP to hold the promo made in Start. It sets APPTURBO2 first, so the promo stays
	/// hidden on later runs, then continues to the tutorial.
	/// </summary>
	public virtual void cerrarpromo()
	{
		PlayerPrefs.SetInt("APPTURBO2", 1);
		Destroy(TEMP.gameObject);
		mostrartutos();
	}

	/// <summary>
	/// Does nothing unless GESTION_JS.TUTOS is true. Starts at step 0 when it is unseen, otherwise
	/// at step 1. mostrar_tuto skips the display for a step already seen but still starts the sway.
	/// </summary>
	public virtual void mostrartutos()
	{
		if (GESTION_JS.TUTOS == true)
		{
			if (GESTION_JS.TUTO[0] == 0)
			{
				StartCoroutine(mostrar_tuto(1, 0));
			}
			else
			{
				StartCoroutine(mostrar_tuto(1, 1));
			}
		}
	}

	public virtual void Update()
	{
		// clickfuera is a one-shot flag set from outside. Clearing it before the coroutine starts
		// gives one pulse per set.
		if (clickfuera == true)
		{
			clickfuera = false;
			StartCoroutine(ANIMAR_B());
		}
	}

	/// <summary>
	/// Pulses both buttons if either one is active. There are three phases of about ten 0.01 s
	/// steps each: stretch y, shrink y back toward 0.7 while widening x, then bring x back to 0.7.
	/// Each step lerps from the current scale, so the changes compound. The final snap restores 0.7
	/// on both axes whatever the phases reached.
	/// </summary>
	public virtual IEnumerator ANIMAR_B()
	{
		if (GO_NEXT.activeInHierarchy || GO_EXIT.activeInHierarchy)
		{
			sound.sonidosolo(28);
			float x = 0.7f;
			float y = 0.7f;
			float XREF = 0f;
			while (XREF < 0.5f)
			{
				yield return new WaitForSeconds(0.01f);
				Vector3 scaleNext = GO_NEXT.transform.localScale;
				scaleNext.y = Mathf.Lerp(GO_NEXT.transform.localScale.y, GO_NEXT.transform.localScale.y * 1.2f, XREF);
				GO_NEXT.transform.localScale = scaleNext;
				Vector3 scaleExit = GO_EXIT.transform.localScale;
				scaleExit.y = Mathf.Lerp(GO_EXIT.transform.localScale.y, GO_EXIT.transform.localScale.y * 1.2f, XREF);
				GO_EXIT.transform.localScale = scaleExit;
				XREF += 0.05f;
			}
			XREF = 0f;
			while (XREF < 0.5f)
			{
				yield return new WaitForSeconds(0.01f);
				Vector3 scaleNext = GO_NEXT.transform.localScale;
				scaleNext.y = Mathf.Lerp(GO_NEXT.transform.localScale.y, y, XREF);
				GO_NEXT.transform.localScale = scaleNext;
				scaleNext = GO_NEXT.transform.localScale;
				scaleNext.x = Mathf.Lerp(GO_NEXT.transform.localScale.x, GO_NEXT.transform.localScale.x * 1.1f, XREF);
				GO_NEXT.transform.localScale = scaleNext;
				Vector3 scaleExit = GO_EXIT.transform.localScale;
				scaleExit.y = Mathf.Lerp(GO_EXIT.transform.localScale.y, y, XREF);
				GO_EXIT.transform.localScale = scaleExit;
				scaleExit = GO_EXIT.transform.localScale;
				scaleExit.x = Mathf.Lerp(GO_EXIT.transform.localScale.x, GO_EXIT.transform.localScale.x * 1.1f, XREF);
				GO_EXIT.transform.localScale = scaleExit;
				XREF += 0.05f;
			}
			XREF = 0f;
			while (XREF < 0.5f)
			{
				yield return new WaitForSeconds(0.01f);
				Vector3 scaleNext = GO_NEXT.transform.localScale;
				scaleNext.x = Mathf.Lerp(GO_NEXT.transform.localScale.x, x, XREF);
				GO_NEXT.transform.localScale = scaleNext;
				Vector3 scaleExit = GO_EXIT.transform.localScale;
				scaleExit.x = Mathf.Lerp(GO_EXIT.transform.localScale.x, x, XREF);
				GO_EXIT.transform.localScale = scaleExit;
				XREF += 0.05f;
			}
			Vector3 finalNext = GO_NEXT.transform.localScale;
			finalNext.x = x;
			GO_NEXT.transform.localScale = finalNext;
			finalNext = GO_NEXT.transform.localScale;
			finalNext.y = y;
			GO_NEXT.transform.localScale = finalNext;
			Vector3 finalExit = GO_EXIT.transform.localScale;
			finalExit.x = x;
			GO_EXIT.transform.localScale = finalExit;
			finalExit = GO_EXIT.transform.localScale;
			finalExit.y = y;
			GO_EXIT.transform.localScale = finalExit;
		}
	}

	/// <summary>
	/// Indexed by step id. For example, step 9 is the only step with a positive fin (3.4), so it
	/// drops in from above with the exit button. Step 16 shows the next button.
	/// </summary>
	public virtual void cargararray()
	{
		Debug.Log("Cargando arrays de tutos");
		next[0] = 1;
		next[1] = 0;
		next[2] = 0;
		next[3] = 0;
		next[4] = 0;
		next[5] = 0;
		next[6] = 0;
		next[7] = 2;
		next[8] = 2;
		next[9] = 2;
		next[10] = 2;
		next[11] = 2;
		next[12] = 2;
		next[13] = 2;
		next[14] = 2;
		next[15] = 2;
		next[16] = 1;
		next[17] = 2;
		next[18] = 2;
		next[19] = 2;
		next[20] = 2;
		fin[0] = -2.8f;
		fin[1] = -3f;
		fin[2] = -3.2f;
		fin[3] = -3.5f;
		fin[4] = -3.4f;
		fin[5] = -3.8f;
		fin[6] = -3.6f;
		fin[7] = -3.3f;
		fin[8] = -2.8f;
		fin[9] = 3.4f;
		fin[10] = -3.5f;
		fin[11] = -3.7f;
		fin[12] = -3.5f;
		fin[13] = -3f;
		fin[14] = -3.9f;
		fin[15] = -3.2f;
		fin[16] = -3.2f;
		fin[17] = -2.2f;
		fin[18] = -3.8f;
		fin[19] = -3.6f;
		fin[20] = -3.2f;
		size_text[0] = 1.1f;
		size_text[1] = 1.1f;
		size_text[2] = 1.1f;
		size_text[3] = 1.1f;
		size_text[4] = 1.1f;
		size_text[5] = 0.9f;
		size_text[6] = 1.1f;
		size_text[7] = 1.1f;
		size_text[8] = 1.1f;
		size_text[9] = 1.1f;
		size_text[10] = 1.1f;
		size_text[11] = 1.1f;
		size_text[12] = 1.1f;
		size_text[13] = 1f;
		size_text[14] = 1f;
		size_text[15] = 1.1f;
		size_text[16] = 1.1f;
		size_text[17] = 0.98f;
		size_text[18] = 1.1f;
		size_text[19] = 1.1f;
		size_text[20] = 1.1f;
		arraycargadas = true;
	}

	public virtual void ocultar_tuto()
	{
		// Clearing en_tuto also ends any animarolas loop at its next check.
		INPUT_A.en_tuto = false;
		GO_MARCAS[tutoactual].SetActive(false);
		GO_TUTO.gameObject.SetActive(false);
	}

	public virtual void omitir_tuto()
	{
		// Marks every step as shown in the database and reloads it. Then 24 in-memory entries are
		// set to 1, so the skip holds even if the reload has not filled TUTO. TUTO needs at least
		// 24 slots.
		GESTION_JS.cargarbd().ExecuteNonQuery("UPDATE `TUTORIAL` SET `SHOW`=1");
		GESTION_JS.cargartuto();
		int i = 0;
		while (i < 24)
		{
			GESTION_JS.TUTO[i] = 1;
			i = i + 1;
		}
		ocultar_tuto();
	}

	/// <summary>
	/// Returns true when step id was still pending and false when it was already seen. Step 10 is
	/// marked seen and saved without being shown when the FONT pref is nonzero, and it still
	/// returns true.
	/// </summary>
	public virtual bool tienes_mostrar_tuto(int modo, int id)
	{
		int pendiente;
		if (GESTION_JS.TUTO[id] == 0)
		{
			if (id == 10 && PlayerPrefs.GetInt("FONT") != 0)
			{
				GESTION_JS.TUTO[id] = 1;
				StartCoroutine(GESTION_JS.guardartuto(id));
				pendiente = 1;
			}
			else
			{
				StartCoroutine(mostrar_tuto(modo, id));
				pendiente = 1;
			}
		}
		else
		{
			pendiente = 0;
		}
		return pendiente != 0;
	}

	/// <summary>
	/// Shows one of three fixed in-game messages chosen by modo, apart from the id tables and TUTO
	/// flags. Each puts the panel at y 7 with the paper flipped and only the exit button active. It
	/// then eases down over about fifty steps toward 3.5 (modo 1) or 4, and snaps there. Any other
	/// modo shows nothing but still starts a sway.
	/// </summary>
	public virtual IEnumerator mostrar_tuto_game(int modo)
	{
		INPUT_A.en_tuto = true;
		float variable = 0f;
		if (modo == 1)
		{
			GO_EXIT.SetActive(true);
			GO_NEXT.SetActive(false);
			Vector3 posConjunto = GO_CONJUNTO.transform.localPosition;
			posConjunto.y = -3.5f;
			GO_CONJUNTO.transform.localPosition = posConjunto;
			Quaternion rotPapel = GO_PAPEL.transform.localRotation;
			rotPapel.z = 180;
			GO_PAPEL.transform.localRotation = rotPapel;
			Vector3 posPapel = GO_PAPEL.transform.localPosition;
			posPapel.y = -2.5f;
			GO_PAPEL.transform.localPosition = posPapel;
			Vector3 posTuto = GO_TUTO.transform.localPosition;
			posTuto.y = 7;
			GO_TUTO.transform.localPosition = posTuto;
			GO_TUTO.gameObject.SetActive(true);
			TEXT.print_tuto(GESTION_JS.IDIOM[88], GESTION_JS.IDIOM[89], 1.1f);
			variable = 0f;
			while (variable < 0.5f)
			{
				yield return new WaitForSeconds(0.001f);
				Vector3 pos = GO_TUTO.transform.localPosition;
				pos.y = Mathf.Lerp(GO_TUTO.transform.localPosition.y, 3.5f, variable);
				GO_TUTO.transform.localPosition = pos;
				variable += 0.01f;
			}
			Vector3 posFinal = GO_TUTO.transform.localPosition;
			posFinal.y = 3.5f;
			GO_TUTO.transform.localPosition = posFinal;
		}
		if (modo == 2)
		{
			GO_EXIT.SetActive(true);
			GO_NEXT.SetActive(false);
			Vector3 posConjunto = GO_CONJUNTO.transform.localPosition;
			posConjunto.y = -3.5f;
			GO_CONJUNTO.transform.localPosition = posConjunto;
			Quaternion rotPapel = GO_PAPEL.transform.localRotation;
			rotPapel.z = 180;
			GO_PAPEL.transform.localRotation = rotPapel;
			Vector3 posPapel = GO_PAPEL.transform.localPosition;
			posPapel.y = -2.5f;
			GO_PAPEL.transform.localPosition = posPapel;
			Vector3 posTuto = GO_TUTO.transform.localPosition;
			posTuto.y = 7;
			GO_TUTO.transform.localPosition = posTuto;
			GO_TUTO.gameObject.SetActive(true);
			TEXT.print_tuto(GESTION_JS.IDIOM[90], GESTION_JS.IDIOM[91], 1.1f);
			variable = 0f;
			while (variable < 0.5f)
			{
				yield return new WaitForSeconds(0.001f);
				Vector3 pos = GO_TUTO.transform.localPosition;
				pos.y = Mathf.Lerp(GO_TUTO.transform.localPosition.y, 4f, variable);
				GO_TUTO.transform.localPosition = pos;
				variable += 0.01f;
			}
			Vector3 posFinal = GO_TUTO.transform.localPosition;
			posFinal.y = 4;
			GO_TUTO.transform.localPosition = posFinal;
		}
		if (modo == 3)
		{
			GO_EXIT.SetActive(true);
			GO_NEXT.SetActive(false);
			Vector3 posConjunto = GO_CONJUNTO.transform.localPosition;
			posConjunto.y = -3.5f;
			GO_CONJUNTO.transform.localPosition = posConjunto;
			Quaternion rotPapel = GO_PAPEL.transform.localRotation;
			rotPapel.z = 180;
			GO_PAPEL.transform.localRotation = rotPapel;
			Vector3 posPapel = GO_PAPEL.transform.localPosition;
			posPapel.y = -2.5f;
			GO_PAPEL.transform.localPosition = posPapel;
			Vector3 posTuto = GO_TUTO.transform.localPosition;
			posTuto.y = 7;
			GO_TUTO.transform.localPosition = posTuto;
			GO_TUTO.gameObject.SetActive(true);
			TEXT.print_tuto(GESTION_JS.IDIOM[90], GESTION_JS.IDIOM[142], 1.1f);
			variable = 0f;
			while (variable < 0.5f)
			{
				yield return new WaitForSeconds(0.001f);
				Vector3 pos = GO_TUTO.transform.localPosition;
				pos.y = Mathf.Lerp(GO_TUTO.transform.localPosition.y, 4f, variable);
				GO_TUTO.transform.localPosition = pos;
				variable += 0.01f;
			}
			Vector3 posFinal = GO_TUTO.transform.localPosition;
			posFinal.y = 4;
			GO_TUTO.transform.localPosition = posFinal;
		}
		// This sway is not stored in olas, so mostrar_tuto does not stop it.
		StartCoroutine(animarolas(-3.5f));
	}

	public virtual IEnumerator mostrar_tuto(int modo, int id)
	{
		Debug.Log("TUTO NUMERO: " + id);
		// Steps already seen skip every layout change, and only the sway at the end runs.
		if (GESTION_JS.TUTO[id] == 0)
		{
			BANNER_ADAPTER.sverbaner = false;
			if (!arraycargadas)
			{
				cargararray();
			}
			// The old marker is hidden before tutoactual takes the new id. Step 0 has no earlier
			// marker and sets the skip label instead.
			if (id != 0)
			{
				GO_MARCAS[tutoactual].SetActive(false);
			}
			else
			{
				OMITIR.newtextwithstyle(GESTION_JS.IDIOM[59], COLOR_ARRAY.SELECTFONTAPP(0));
			}
			if (id == 20)
			{
				AHORANO.newtextwithstyle(GESTION_JS.IDIOM[64], COLOR_ARRAY.SELECTFONTAPP(0));
				VALORAR.newtextwithstyle(GESTION_JS.IDIOM[63], COLOR_ARRAY.SELECTFONTAPP(0));
			}
			// The step is marked seen and saved before the slide, so stopping partway does not
			// show it again.
			GESTION_JS.TUTO[id] = 1;
			StartCoroutine(GESTION_JS.guardartuto(id));
			tutoactual = id;
			INPUT_A.en_tuto = true;
			cargar_tuto(id);
			// When fin is negative, the panel starts below at y -7 with the paper upright at 1.8.
			// Otherwise it starts above at 7 with the paper flipped below at -2.1.
			if (!(fin[id] >= 0))
			{
				Vector3 posConjunto = GO_CONJUNTO.transform.localPosition;
				posConjunto.y = 0;
				GO_CONJUNTO.transform.localPosition = posConjunto;
				Vector3 posPapel = GO_PAPEL.transform.localPosition;
				posPapel.y = 1.8f;
				GO_PAPEL.transform.localPosition = posPapel;
				Quaternion rotPapel = GO_PAPEL.transform.localRotation;
				rotPapel.z = 0;
				GO_PAPEL.transform.localRotation = rotPapel;
				Vector3 posTuto = GO_TUTO.transform.localPosition;
				posTuto.y = -7;
				GO_TUTO.transform.localPosition = posTuto;
			}
			else
			{
				Vector3 posConjunto = GO_CONJUNTO.transform.localPosition;
				posConjunto.y = -3.1f;
				GO_CONJUNTO.transform.localPosition = posConjunto;
				Quaternion rotPapel = GO_PAPEL.transform.localRotation;
				rotPapel.z = 180;
				GO_PAPEL.transform.localRotation = rotPapel;
				Vector3 posPapel = GO_PAPEL.transform.localPosition;
				posPapel.y = -2.1f;
				GO_PAPEL.transform.localPosition = posPapel;
				Vector3 posTuto = GO_TUTO.transform.localPosition;
				posTuto.y = 7;
				GO_TUTO.transform.localPosition = posTuto;
			}
			if (id == 9)
			{
				Vector3 posTexto = TEXT_2.transform.localPosition;
				posTexto.y = 15.5f;
				TEXT_2.transform.localPosition = posTexto;
			}
			else
			{
				Vector3 posTexto = TEXT_2.transform.localPosition;
				posTexto.y = 11;
				TEXT_2.transform.localPosition = posTexto;
			}
			float variable = 0f;
			// Each step closes a fraction equal to variable of the gap that remains, and variable
			// grows from 0 to 0.5 in steps of 0.01. This gives an ease-out. For example, for step
			// 1 at y -7 the second step moves by 0.04 of the 4-unit gap toward -3. The snap
			// afterwards lands exactly on fin.
			while (variable < 0.5f)
			{
				yield return new WaitForSeconds(0.001f);
				Vector3 pos = GO_TUTO.transform.localPosition;
				pos.y = Mathf.Lerp(GO_TUTO.transform.localPosition.y, fin[id], variable);
				GO_TUTO.transform.localPosition = pos;
				variable += 0.01f;
			}
			Vector3 posFinal = GO_TUTO.transform.localPosition;
			posFinal.y = fin[id];
			GO_TUTO.transform.localPosition = posFinal;
		}
		// Runs even when the step was already seen, and uses that step's fin sign to choose the
		// sway direction. The previous step's sway stops, so one sway moves the pointer.
		if (olas != null) StopCoroutine(olas);
		olas = StartCoroutine(animarolas(fin[id]));
	}

	/// <summary>
	/// A sawtooth sway. i grows by 0.005 every 0.003 s. For negative modo, x runs from 0.4 down to
	/// 0 across the cycle; otherwise it runs from 0 up to 0.4. When i passes 1 it wraps, so x jumps
	/// back to the start, about every 200 steps. The loop ends once en_tuto is false.
	/// </summary>
	public virtual IEnumerator animarolas(float modo)
	{
		float i = 0f;
		while (INPUT_A.en_tuto)
		{
			yield return new WaitForSeconds(0.003f);
			i += 0.005f;
			if (!(modo >= 0))
			{
				Vector3 pos = GO_PAPEL.transform.localPosition;
				pos.x = Mathf.Lerp(0.4f, 0f, i);
				GO_PAPEL.transform.localPosition = pos;
			}
			else
			{
				Vector3 pos = GO_PAPEL.transform.localPosition;
				pos.x = Mathf.Lerp(0f, 0.4f, i);
				GO_PAPEL.transform.localPosition = pos;
			}
			if (!(i <= 1f))
			{
				i -= 1f;
			}
		}
	}

	public virtual void cargar_tuto(int id)
	{
		bool dif = true;
		// When the TIPO_APP_PAID pref is 1, steps 4 and 5 are hidden at once and get no marker,
		// buttons or text.
		if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 1)
		{
			if (id == 4 || id == 5)
			{
				ocultar_tuto();
				dif = false;
			}
			else
			{
				dif = true;
			}
		}
		else
		{
			dif = true;
		}
		if (dif)
		{
			GO_MARCAS[id].SetActive(true);
			if (next[id] == 1)
			{
				GO_NEXT.SetActive(true);
				// The name carries the id of the following step, for example TUTONEXT_2 on step 1.
				GO_NEXT.name = "TUTONEXT_" + (id + 1);
			}
			else
			{
				GO_NEXT.SetActive(false);
			}
			if (next[id] == 2)
			{
				GO_EXIT.SetActive(true);
			}
			else
			{
				GO_EXIT.SetActive(false);
			}
			// Each step uses two consecutive IDIOM strings starting at 13. For example, step 0
			// uses 13 and 14, and step 20 uses 53 and 54.
			int e = id * 2 + 13;
			GO_TUTO.gameObject.SetActive(true);
			TEXT.print_tuto(GESTION_JS.IDIOM[e], GESTION_JS.IDIOM[e + 1], size_text[id]);
		}
	}

	public virtual void Main()
	{
	}
}
