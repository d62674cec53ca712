/*
 * Coroutines and one helper on a MonoBehaviour that animate an icon swap and several menu, font,
 * style and shop transitions by moving transforms a little after each timed yield. IMAM_cambiar
 * flies the old icon (ICONO_ACTUAL_OUT) back toward its stored slot while the new one
 * (ICONO_ACTUAL_IN) flies into ICONO_ACTUAL's place, then records the choice in OPEN_icono and
 * notas_JS.BD_icono. Ids below 499 use ATLAS sprites, while custom ids are offset by 500 into
 * PASTE_CUSTOM and the POS_CUSTOM table. pag_style and pag_style_reiniciar share the en_pag_iman
 * and en_pag_hoja flag arrays. mostrar_realtienda saves the camera position in record_x and
 * record_y, which ocultar_realtienda reads back, so it must run first.
 */
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class INPUT_A : MonoBehaviour
{
	public virtual IEnumerator IMAM_cambiar(int id_iman, Vector3 pos_new)
	{
		((SpriteRenderer)ICONO_ACTUAL.transform.gameObject.GetComponent(typeof(SpriteRenderer))).enabled = false;
		BLOCK_CUSTON = true;
		Vector3 suma = default(Vector3);
		float salida = default(float);
		OPEN_icono_2 = id_iman;
		float size_IN = 0.6f;
		float size_OUT = 0.6f;
		// Final scales are 0.44 for custom ids and 0.6 for atlas ids. salida is the scale an icon
		// has while sitting in its slot. Id 499 counts as custom in all three tests. Example:
		// id_iman 12 gives size_IN 0.6 and salida 0.225.
		size_IN = ((id_iman >= 499) ? 0.44f : 0.6f);
		size_OUT = ((OPEN_icono < 499) ? 0.6f : 0.44f);
		salida = ((OPEN_icono_2 < 499) ? 0.225f : 0.35f);
		// With no icon shown there is nothing to send back, so only the incoming icon is placed,
		// at z = -1.
		if (OPEN_icono == 0)
		{
			Debug.Log("NO HABIA NINGUN IMAN");
			Debug.Log(RuntimeServices.op_Addition("salida", salida));
			ICONO_ACTUAL_IN.gameObject.SetActive(true);
			ICONO_ACTUAL_IN.transform.position = new Vector3(pos_new.x, pos_new.y, -1f);
			ICONO_ACTUAL_IN.transform.localScale = new Vector3(salida, salida, 1f);
			if (OPEN_icono_2 < 499)
			{
				((SpriteRenderer)ICONO_ACTUAL_IN.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(OPEN_icono_2, 0, RuntimeServices.op_Addition("i", OPEN_icono_2));
			}
			else
			{
				((SpriteRenderer)ICONO_ACTUAL_IN.GetComponent(typeof(SpriteRenderer))).sprite = PASTE_CUSTOM.GETCUSTOM(OPEN_icono_2 - 500);
			}
		}
		if (OPEN_icono_2 == 0 || OPEN_icono_2 == OPEN_icono)
		{
			Debug.Log("SIN IMAN");
			GO_VERIMAN.SetActive(true);
		}
		// The outgoing atlas icon returns to POS_IMAN[id - 1]. A zero vector there is taken as no
		// stored slot and replaced by (27, 8, 0).
		if (OPEN_icono < 499 && OPEN_icono != 0)
		{
			Debug.Log("HABIA IMAN NORMAL");
			OPEN_icono_pos = imanes_constructor.POS_IMAN[OPEN_icono - 1];
			if (OPEN_icono_pos == new Vector3(0f, 0f, 0f))
			{
				Debug.Log("null");
				OPEN_icono_pos = new Vector3(27f, 8f, 0f);
			}
			// suma shifts the return target by 7 units in x, chosen from the id band (1–36, 37–72,
			// above 72) compared with iman_pag. Later tests override earlier ones, so iman_pag < 0
			// always gives +7. Example: OPEN_icono 40 with iman_pag 0 gives (7, 0, 0).
			if (OPEN_icono <= 36 && iman_pag != 0)
			{
				suma = new Vector3(-7f, 0f, 0f);
			}
			if (OPEN_icono > 36 && OPEN_icono <= 72 && iman_pag == 0)
			{
				suma = new Vector3(7f, 0f, 0f);
			}
			if (OPEN_icono > 36 && OPEN_icono <= 72 && iman_pag == 2)
			{
				suma = new Vector3(-7f, 0f, 0f);
			}
			if (OPEN_icono > 72 && iman_pag != 2)
			{
				suma = new Vector3(7f, 0f, 0f);
			}
			if (iman_pag < 0)
			{
				suma = new Vector3(7f, 0f, 0f);
			}
			ICONO_ACTUAL_OUT.gameObject.SetActive(true);
			Quaternion rotacionOut = ICONO_ACTUAL_OUT.transform.localRotation;
			rotacionOut.z = ICONO_ANGULO;
			ICONO_ACTUAL_OUT.transform.localRotation = rotacionOut;
			// The outgoing icon starts at ICONO_ACTUAL's position. It uses ATLAS frame argument 1,
			// while incoming icons use 0.
			ICONO_ACTUAL_OUT.transform.position = ICONO_ACTUAL.transform.position;
			ICONO_ACTUAL_OUT.transform.localScale = new Vector3(size_OUT, size_OUT, 1f);
			((SpriteRenderer)ICONO_ACTUAL_OUT.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(OPEN_icono, 1, RuntimeServices.op_Addition("i", OPEN_icono));
			// Re-selecting the shown icon places nothing new. It clears both touch references and
			// the stored BD_icono.
			if (OPEN_icono == OPEN_icono_2)
			{
				TEMP_tocando = null;
				tocando = null;
				notas_JS.BD_icono = 0;
			}
			else if (OPEN_icono_2 < 499)
			{
				Debug.Log("PONER IMAN NORMAL");
				ICONO_ACTUAL_IN.gameObject.SetActive(true);
				Quaternion rotacionIn = ICONO_ACTUAL_IN.transform.localRotation;
				rotacionIn.z = 0f;
				ICONO_ACTUAL_IN.transform.localRotation = rotacionIn;
				ICONO_ACTUAL_IN.transform.position = new Vector3(pos_new.x, pos_new.y, -1f);
				ICONO_ACTUAL_IN.transform.localScale = new Vector3(salida, salida, 1f);
				((SpriteRenderer)ICONO_ACTUAL_IN.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(OPEN_icono_2, 0, RuntimeServices.op_Addition("i", OPEN_icono_2));
			}
			else
			{
				Debug.Log("PONER IMAN CUSTON");
				ICONO_ACTUAL_IN.gameObject.SetActive(true);
				Quaternion rotacionIn = ICONO_ACTUAL_IN.transform.localRotation;
				rotacionIn.z = 0f;
				ICONO_ACTUAL_IN.transform.localRotation = rotacionIn;
				ICONO_ACTUAL_IN.transform.position = new Vector3(pos_new.x, pos_new.y, -1f);
				ICONO_ACTUAL_IN.transform.localScale = new Vector3(salida, salida, 1f);
				((SpriteRenderer)ICONO_ACTUAL_IN.GetComponent(typeof(SpriteRenderer))).sprite = PASTE_CUSTOM.GETCUSTOM(OPEN_icono_2 - 500);
			}
		}
		// A custom icon's slot is POS_CUSTOM[id - 500], with (21, 8, 0) used when that entry is
		// zero.
		if (OPEN_icono > 499 && OPEN_icono != 0)
		{
			OPEN_icono_pos = imanes_constructor.POS_CUSTOM[OPEN_icono - 500];
			Debug.Log("HABIA IMAN CUSTOM");
			Debug.Log(RuntimeServices.op_Addition("salida", salida));
			((SpriteRenderer)ICONO_ACTUAL.transform.gameObject.GetComponent(typeof(SpriteRenderer))).enabled = false;
			if (OPEN_icono_pos == new Vector3(0f, 0f, 0f))
			{
				OPEN_icono_pos = new Vector3(21f, 8f, 0f);
			}
			// The tests run in order and the last one that matches wins. Example: OPEN_icono 505
			// with iman_pag -2 matches none of them, so suma stays zero and the icon returns to
			// its slot unshifted.
			if (OPEN_icono <= 503 && iman_pag != -1)
			{
				suma = new Vector3(7f, 0f, 0f);
			}
			if (OPEN_icono > 503 && iman_pag != -2)
			{
				suma = new Vector3(-7f, 0f, 0f);
			}
			if (iman_pag > -1)
			{
				suma = new Vector3(-7f, 0f, 0f);
			}
			ICONO_ACTUAL_OUT.gameObject.SetActive(true);
			Quaternion rotacionOut = ICONO_ACTUAL_OUT.transform.localRotation;
			rotacionOut.z = ICONO_ANGULO;
			ICONO_ACTUAL_OUT.transform.localRotation = rotacionOut;
			ICONO_ACTUAL_OUT.transform.position = ICONO_ACTUAL.transform.position;
			ICONO_ACTUAL_OUT.transform.localScale = new Vector3(size_OUT, size_OUT, 1f);
			((SpriteRenderer)ICONO_ACTUAL_OUT.GetComponent(typeof(SpriteRenderer))).sprite = PASTE_CUSTOM.GETCUSTOM(OPEN_icono - 500);
			if (OPEN_icono == OPEN_icono_2)
			{
				TEMP_tocando = null;
				tocando = null;
				notas_JS.BD_icono = 0;
			}
			else if (OPEN_icono_2 < 499)
			{
				Debug.Log("PONER IMAN NORMAL");
				ICONO_ACTUAL_IN.gameObject.SetActive(true);
				Quaternion rotacionIn = ICONO_ACTUAL_IN.transform.localRotation;
				rotacionIn.z = 0f;
				ICONO_ACTUAL_IN.transform.localRotation = rotacionIn;
				ICONO_ACTUAL_IN.transform.position = new Vector3(pos_new.x, pos_new.y, -1f);
				ICONO_ACTUAL_IN.transform.localScale = new Vector3(salida, salida, 1f);
				((SpriteRenderer)ICONO_ACTUAL_IN.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(OPEN_icono_2, 0, RuntimeServices.op_Addition("i", OPEN_icono_2));
			}
			else
			{
				Debug.Log("PONER IMAN CUSTON");
				ICONO_ACTUAL_IN.gameObject.SetActive(true);
				Quaternion rotacionIn = ICONO_ACTUAL_IN.transform.localRotation;
				rotacionIn.z = 0f;
				ICONO_ACTUAL_IN.transform.localRotation = rotacionIn;
				ICONO_ACTUAL_IN.transform.position = new Vector3(pos_new.x, pos_new.y, -1f);
				ICONO_ACTUAL_IN.transform.localScale = new Vector3(salida, salida, 1f);
				((SpriteRenderer)ICONO_ACTUAL_IN.GetComponent(typeof(SpriteRenderer))).sprite = PASTE_CUSTOM.GETCUSTOM(OPEN_icono_2 - 500);
			}
		}
		// The loop runs about 35 steps of 0.005 s. The rotation factor i_c * 3.5 reaches about 1
		// by the end. Positions and scales are lerped from their current values with a growing t,
		// so they ease toward the targets instead of landing on them exactly.
		for (float i_c = 0f; i_c < 0.35f; i_c += 0.01f)
		{
			yield return new WaitForSeconds(0.005f);
			Quaternion rotacionOut = ICONO_ACTUAL_OUT.transform.localRotation;
			rotacionOut.z = Mathf.Lerp(ICONO_ANGULO, 0f, i_c * 3.5f);
			ICONO_ACTUAL_OUT.transform.localRotation = rotacionOut;
			Quaternion rotacionIn = ICONO_ACTUAL_IN.transform.localRotation;
			rotacionIn.z = Mathf.Lerp(0f, ICONO_ANGULO, i_c * 3.5f);
			ICONO_ACTUAL_IN.transform.localRotation = rotacionIn;
			ICONO_ACTUAL_OUT.transform.position = Vector3.Lerp(ICONO_ACTUAL_OUT.transform.position, OPEN_icono_pos + suma, i_c);
			ICONO_ACTUAL_OUT.transform.localScale = Vector3.Lerp(ICONO_ACTUAL_OUT.transform.localScale, new Vector3(salida, salida, 1f), i_c);
			ICONO_ACTUAL_IN.transform.position = Vector3.Lerp(ICONO_ACTUAL_IN.transform.position, ICONO_ACTUAL.transform.position, i_c);
			ICONO_ACTUAL_IN.transform.localScale = Vector3.Lerp(ICONO_ACTUAL_IN.transform.localScale, new Vector3(size_IN, size_IN, 1f), i_c);
		}
		if (OPEN_icono_2 == 0 || OPEN_icono_2 == OPEN_icono)
		{
		}
		else
		{
			Debug.Log("CON IMAN");
			GO_VERIMAN.SetActive(false);
		}
		// BD_icono takes the new id, or 0 when the shown icon was toggled off.
		if (OPEN_icono == OPEN_icono_2)
		{
			notas_JS.BD_icono = 0;
		}
		else
		{
			notas_JS.BD_icono = OPEN_icono_2;
		}
		// Same id means toggle off (0). Otherwise the new id becomes current.
		OPEN_icono = ((OPEN_icono != id_iman) ? id_iman : 0);
		yield return new WaitForSeconds(0.002f);
		if (OPEN_icono != 0)
		{
			if (OPEN_icono < 499)
			{
				((SpriteRenderer)ICONO_ACTUAL.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(OPEN_icono_2, 0, RuntimeServices.op_Addition("i", OPEN_icono_2));
			}
			else
			{
				((SpriteRenderer)ICONO_ACTUAL.GetComponent(typeof(SpriteRenderer))).sprite = PASTE_CUSTOM.GETCUSTOM(OPEN_icono_2 - 500);
			}
			ICONO_ACTUAL.transform.localScale = new Vector3(size_IN, size_IN, size_IN);
		}
		else
		{
			((SpriteRenderer)ICONO_ACTUAL.GetComponent(typeof(SpriteRenderer))).sprite = null;
		}
		((SpriteRenderer)ICONO_ACTUAL.transform.gameObject.GetComponent(typeof(SpriteRenderer))).enabled = true;
		// The temporary fliers are hidden and the lock is released. OPEN_icono_2 is reset for the
		// next call.
		ICONO_ACTUAL_OUT.gameObject.SetActive(false);
		ICONO_ACTUAL_IN.gameObject.SetActive(false);
		BLOCK_CUSTON = false;
		OPEN_icono_2 = 0;
		Debug.Log("FIN");
	}

	/// <summary>
	/// Slides GO_FUENTE's local y between 6.8 and 0 along a curve from crearcurva. When font_pag is
	/// 1 it goes from 0 to 6.8, and otherwise the other way. The loop takes about 41 steps of
	/// 0.025, so the last sample is near 1.
	/// </summary>
	public virtual IEnumerator pag_FONT()
	{
		AnimationCurve curvatemp = null;
		curvatemp = ((font_pag != 1) ? crearcurva(6.8f, 0f, 1) : crearcurva(0f, 6.8f, 1));
		for (float m_m = 0f; m_m < 1.025f; m_m += 0.025f)
		{
			yield return new WaitForSeconds(0.01f);
			float y = curvatemp.Evaluate(m_m);
			Vector3 localPosition = GO_FUENTE.transform.localPosition;
			localPosition.y = y;
			GO_FUENTE.transform.localPosition = localPosition;
		}
	}

	/// <summary>
	/// Puts both objects back at world x 0 and clears their page flags. en_pag_iman is indexed at
	/// page + 2, so page -2 maps to element 0.
	/// </summary>
	public virtual void pag_style_reiniciar(GameObject GO1, GameObject GO2, int i1, int i2)
	{
		Vector3 position = GO1.transform.position;
		position.x = 0;
		GO1.transform.position = position;
		Vector3 position2 = GO2.transform.position;
		position2.x = 0;
		GO2.transform.position = position2;
		en_pag_iman[i1 + 2] = false;
		en_pag_hoja[i2] = false;
	}

	/// <summary>
	/// val 1 selects en_pag_iman (index page + 2) and val 0 selects en_pag_hoja. The target page is
	/// flagged before the slide and the old page is unflagged after it. BLOCK_MOVE is held for the
	/// whole move.
	/// </summary>
	public virtual IEnumerator pag_style(GameObject GO, int pag, int val, int old)
	{
		BLOCK_MOVE = true;
		if (val == 1)
		{
			en_pag_iman[pag + 2] = true;
		}
		if (val == 0)
		{
			en_pag_hoja[pag] = true;
		}
		float xint_next = default(float);
		float COUNT = default(float);
		// x is curva_pag(COUNT) plus -7 per page. Forward moves use the new page's offset with
		// COUNT running from 1 to 0, and backward moves use the old page's offset with COUNT
		// running from 0 to 1. Example: old 0 to pag 1 gives x = curva_pag(1…0) - 7. pag equal to
		// old takes the backward branch.
		if (pag > old)
		{
			xint_next = pag * -7;
			for (COUNT = 1f; COUNT > 0f; COUNT -= 0.025f)
			{
				yield return new WaitForSeconds(0.005f);
				float y = curva_pag.Evaluate(COUNT) + xint_next;
				Vector3 position = GO.transform.position;
				position.x = y;
				GO.transform.position = position;
			}
		}
		else
		{
			xint_next = old * -7;
			for (COUNT = 0f; COUNT < 1f; COUNT += 0.025f)
			{
				yield return new WaitForSeconds(0.005f);
				float y2 = curva_pag.Evaluate(COUNT) + xint_next;
				Vector3 position2 = GO.transform.position;
				position2.x = y2;
				GO.transform.position = position2;
			}
		}
		if (val == 1)
		{
			en_pag_iman[old + 2] = false;
		}
		if (val == 0)
		{
			en_pag_hoja[old] = false;
		}
		BLOCK_MOVE = false;
	}

	/// <summary>
	/// The first call replaces GO_MENU with an instantiated copy, and later calls reactivate that
	/// copy. The menu slides in x from -12 to -5.
	/// </summary>
	public virtual IEnumerator mostrar_menu()
	{
		if (!TIENES_MENU)
		{
			TIENES_MENU = true;
			GO_MENU = Instantiate(GO_MENU, new Vector3(-12f, 0.15f, 0f), Quaternion.identity);
		}
		else
		{
			GO_MENU.SetActive(true);
		}
		// MENU_JS.CARGANDOMENU is set to 0 and en_menu is raised before the slide starts.
		MENU_JS.CARGANDOMENU = 0;
		en_menu = true;
		AnimationCurve curvatemp = crearcurva(-12f, -5f, 1);
		for (float m_m = 0f; m_m < 1.025f; m_m += 0.025f)
		{
			yield return new WaitForSeconds(0.01f);
			float y = curvatemp.Evaluate(m_m);
			Vector3 localPosition = GO_MENU.transform.localPosition;
			localPosition.x = y;
			GO_MENU.transform.localPosition = localPosition;
		}
	}

	/// <summary>
	/// The current HEADER is saved in record_header before HEADER is set to 7. The shop object is
	/// instantiated only once and reactivated on later calls.
	/// </summary>
	public virtual IEnumerator mostrar_realtienda()
	{
		Debug.Log("mostrar_realtienda");
		record_header = HEADER_JS.HEADER;
		HEADER_JS.HEADER = 7;
		if (!TIENES_REALTIENDA)
		{
			Debug.Log("Cargando tienda");
			TIENES_REALTIENDA = true;
			GO_REALTIENDA = Instantiate(GO_REALTIENDA, new Vector3(9f, -18.58f, 0f), Quaternion.identity);
		}
		else
		{
			GO_REALTIENDA.SetActive(true);
		}
		// The camera's local x and y are saved so ocultar_realtienda can return to them. They are
		// then lerped toward (9, -20) in 20 steps.
		record_x = mycamera.transform.localPosition.x;
		record_y = mycamera.transform.localPosition.y;
		for (float m_m = 0f; m_m < 1f; m_m += 0.05f)
		{
			yield return new WaitForSeconds(0.001f);
			Vector3 posX = mycamera.transform.localPosition;
			posX.x = Mathf.Lerp(record_x, 9f, m_m);
			mycamera.transform.localPosition = posX;
			Vector3 posY = mycamera.transform.localPosition;
			posY.y = Mathf.Lerp(record_y, -20f, m_m);
			mycamera.transform.localPosition = posY;
		}
		// The loop stops before m_m reaches 1, so the camera is snapped onto the exact target
		// afterwards.
		Vector3 finalX = mycamera.transform.localPosition;
		finalX.x = 9f;
		mycamera.transform.localPosition = finalX;
		Vector3 finalY = mycamera.transform.localPosition;
		finalY.y = -20f;
		mycamera.transform.localPosition = finalY;
	}

	/// <summary>
	/// Reverses the camera move from the fixed (9, -20) back to the saved record_x and record_y. It
	/// snaps to those values, clears en_realtienda and deactivates the shop. HEADER is not restored
	/// here.
	/// </summary>
	public virtual IEnumerator ocultar_realtienda()
	{
		for (float m_m = 0f; m_m < 1f; m_m += 0.05f)
		{
			yield return new WaitForSeconds(0.001f);
			Vector3 posX = mycamera.transform.localPosition;
			posX.x = Mathf.Lerp(9f, record_x, m_m);
			mycamera.transform.localPosition = posX;
			Vector3 posY = mycamera.transform.localPosition;
			posY.y = Mathf.Lerp(-20f, record_y, m_m);
			mycamera.transform.localPosition = posY;
		}
		en_realtienda = false;
		Vector3 finalX = mycamera.transform.localPosition;
		finalX.x = record_x;
		mycamera.transform.localPosition = finalX;
		Vector3 finalY = mycamera.transform.localPosition;
		finalY.y = record_y;
		mycamera.transform.localPosition = finalY;
		GO_REALTIENDA.SetActive(false);
	}

	/// <summary>
	/// HEADER becomes 1 when en_archivo is set and 0 otherwise. The menu then slides from -5 back
	/// to -12, after which en_menu is cleared and the menu is deactivated.
	/// </summary>
	public virtual IEnumerator ocultar_menu()
	{
		if (en_archivo)
		{
			HEADER_JS.HEADER = 1;
		}
		else
		{
			HEADER_JS.HEADER = 0;
		}
		AnimationCurve curvatemp = crearcurva(-5f, -12f, 2);
		for (float m_m = 0f; m_m < 1.025f; m_m += 0.025f)
		{
			yield return new WaitForSeconds(0.01f);
			float y = curvatemp.Evaluate(m_m);
			Vector3 localPosition = GO_MENU.transform.localPosition;
			localPosition.x = y;
			GO_MENU.transform.localPosition = localPosition;
		}
		en_menu = false;
		GO_MENU.SetActive(false);
	}

	/// <summary>
	/// When PlayerPrefs FONT is 0, the camera target x is 23.25 and the font and score objects are
	/// activated and slid in. When FONT is nonzero, the target is 22.25 and those objects are left
	/// untouched during the loop.
	/// </summary>
	public virtual IEnumerator mostrar_font()
	{
		float int_camara = 23.25f;
		if (PlayerPrefs.GetInt("FONT") != 0)
		{
			int_camara = 22.25f;
		}
		else
		{
			OBJECT_FUENTE.SetActive(true);
			GO_M_FUENTE_SCORE.SetActive(true);
		}
		ICONO_CUSTOM.enabled = false;
		StartCoroutine(sound.sonido(2));
		en_fuente = true;
		GO_M_FUENTE.SetActive(true);
		// About 30 steps with t up to 0.3, each lerping from the current position, so values ease
		// toward their targets without reaching them.
		for (float m_f = 0f; m_f < 0.3f; m_f += 0.01f)
		{
			yield return new WaitForSeconds(0.001f);
			if (PlayerPrefs.GetInt("FONT") == 0)
			{
				Vector3 posFuente = OBJECT_FUENTE.transform.localPosition;
				posFuente.x = Mathf.Lerp(OBJECT_FUENTE.transform.localPosition.x, 0f, m_f);
				OBJECT_FUENTE.transform.localPosition = posFuente;
				Vector3 posScore = GO_M_FUENTE_SCORE.transform.localPosition;
				posScore.x = Mathf.Lerp(GO_M_FUENTE_SCORE.transform.localPosition.x, -0.37f, m_f);
				GO_M_FUENTE_SCORE.transform.localPosition = posScore;
			}
			mycamera.transform.position = Vector3.Lerp(mycamera.transform.position, new Vector3(int_camara, 0f, -10f), m_f);
			Vector3 posMenuX = GO_M_FUENTE.transform.localPosition;
			posMenuX.x = Mathf.Lerp(GO_M_FUENTE.transform.localPosition.x, 0f, m_f);
			GO_M_FUENTE.transform.localPosition = posMenuX;
			Vector3 posMenuZ = GO_M_FUENTE.transform.localPosition;
			posMenuZ.z = Mathf.Lerp(GO_M_FUENTE.transform.localPosition.z, 0.5f, m_f);
			GO_M_FUENTE.transform.localPosition = posMenuZ;
		}
		// The targets are snapped exactly after the easing loop. The score x is set to -0.37
		// whatever the FONT value is.
		Vector3 finalScore = GO_M_FUENTE_SCORE.transform.localPosition;
		finalScore.x = -0.37f;
		GO_M_FUENTE_SCORE.transform.localPosition = finalScore;
		Vector3 finalZ = GO_M_FUENTE.transform.localPosition;
		finalZ.z = 0.5f;
		GO_M_FUENTE.transform.localPosition = finalZ;
		Vector3 finalX = GO_M_FUENTE.transform.localPosition;
		finalX.x = 0f;
		GO_M_FUENTE.transform.localPosition = finalX;
		mycamera.transform.position = new Vector3(int_camara, 0f, -10f);
	}

	/// <summary>
	/// Flags the current hoja_pag page and hides the ICONO_CUSTOM renderer. It then slides the
	/// camera's local y from 0 to -5.75 in about 26 steps of 0.04.
	/// </summary>
	public virtual IEnumerator mostrar_style()
	{
		en_pag_hoja[hoja_pag] = true;
		ICONO_CUSTOM.enabled = false;
		StartCoroutine(sound.sonido(2));
		en_hojas = true;
		AnimationCurve curvatemp = crearcurva(0f, -5.75f, 1);
		for (float m_m = 0f; m_m < 1.04f; m_m += 0.04f)
		{
			yield return new WaitForSeconds(0.01f);
			float y = curvatemp.Evaluate(m_m);
			Vector3 localPosition = mycamera.transform.localPosition;
			localPosition.y = y;
			mycamera.transform.localPosition = localPosition;
		}
	}
}
