/*
 * Runs a 16 by 16 pixel editor. Start lays out 256 paintable cells with shadow objects and a
 * 15-swatch palette. Update polls static flags set from outside and starts coroutines that redraw,
 * clear or save the grid. iman_custom is the shared model, holding one colour number per cell,
 * with 16 meaning empty. While a design is open and bloqueo is false, holding the left button
 * paints through pintar; the coroutines raise bloqueo while they run, so painting cannot
 * interleave with a redraw or save.
 */
using System.Collections;
using UnityScript.Lang;
using UnityEngine;

[System.Serializable]
public class PIXEL_INPUT : MonoBehaviour
{
	public int color_old;

	public Camera camara2;

	private bool pincel;

	private Ray ray;

	private RaycastHit rayHitInfo;

	/// <summary>
	/// -1 means no design is open; any other value enables painting and, once it differs from
	/// old_id, triggers a redraw.
	/// </summary>
	public static int edit_id = -1;

	public static int capturar_id = -1;

	/// <summary>
	/// Colour number 16 acts as the eraser: it shows Destello_goma and clears the cell instead of
	/// drawing a sprite.
	/// </summary>
	public static int color_select = 2;

	public static int old_id = -1;

	public static bool RESET;

	public static bool GUARDAR;

	public static bool GUARDANDOIMAN;

	public static bool bloqueo;

	public GameObject Destello_goma;

	public static bool GOMA;

	public GameObject PIXEL_HERE;

	public GameObject Pixel_TEMP;

	public GameObject GO_PLANCHA;

	public bool TIENES_PLANCHA;

	public SpriteRenderer[] SPRITE_Pixel = new SpriteRenderer[256];

	public SpriteRenderer[] SPRITE_Pixel_s = new SpriteRenderer[256];

	private GameObject[] MESH_Pixel = new GameObject[256];

	public float[] POS_X = new float[256];

	public float[] POS_Y = new float[256];

	private GameObject[] MESH_Pixel_s = new GameObject[256];

	public GameObject Pixel;

	public GameObject Sombra;

	public static bool CREATEARRAYS;

	public static Material[] static_material = new Material[1];

	public GameObject Pixel_color;

	public pixel_color pixel_color_js;

	/// <summary>
	/// Current design, indexed row*16+column from the top-left; the value 16 marks an empty cell.
	/// </summary>
	public static int[] iman_custom = new int[256];

	/// <summary>
	/// Saved copy per design id, filled by guardardiseno.
	/// </summary>
	public static int[,] COLOR_CUSTOM = new int[8, 256];

	/// <summary>
	/// Starts at -1 because the first i % 16 == 0 step raises it to row 0.
	/// </summary>
	private int linea = -1;

	private int pos;

	public static int RECARGA_ID = -1;

	// Use this for initialization
	public virtual void Start()
	{
		for (int i = 0; i < 256; i++)
		{
			if (i % 16 == 0)
			{
				pos = 0;
				linea++;
			}

			// Example: i = 17 gives row 1, column 1, so x = 19.9 + 0.275 = 20.175 and y = 15.325 -
			// 0.275 = 15.05.
			POS_X[i] = 19.9f + 0.275f * pos;
			POS_Y[i] = 15.325f - linea * 0.275f;
			MESH_Pixel[i] = (GameObject)Instantiate(Pixel, new Vector3(19.9f + 0.275f * pos, 15.325f - linea * 0.275f, 0f), Quaternion.identity);
			// pintar parses this number back, minus one, to find the cell index.
			MESH_Pixel[i].name = "PIXEL_" + (i + 1);
			MESH_Pixel[i].transform.parent = PIXEL_HERE.transform.parent;
			SPRITE_Pixel[i] = (SpriteRenderer) MESH_Pixel[i].transform.gameObject.GetComponent(typeof(SpriteRenderer));
			MESH_Pixel_s[i] = (GameObject)Instantiate(Sombra, new Vector3(19.9f + 0.275f * pos, 15.325f - linea * 0.275f, 0.1f), Quaternion.identity);
			MESH_Pixel_s[i].name = "SOMBRA_" + (i + 1);
			MESH_Pixel_s[i].transform.parent = PIXEL_HERE.transform.parent;
			SPRITE_Pixel_s[i] = (SpriteRenderer) MESH_Pixel_s[i].transform.gameObject.GetComponent(typeof(SpriteRenderer));
			pos++;
		}

		pos = 0;
		linea = -1;
		for (int j = 0; j < 15; j++)
		{
			if (j % 5 == 0)
			{
				pos = 0;
				linea++;
			}

			// Swatches sit in three rows of five, 0.75 apart; j = 7 lands on row 1, column 2 at
			// (21.88, 16.77), with id_color 8.
			Pixel_TEMP = (GameObject)Instantiate(Pixel_color, new Vector3(20.38f + 0.75f * pos, 17.52f - linea * 0.75f, 0f), Quaternion.identity);
			pixel_color_js = (pixel_color) Pixel_TEMP.transform.gameObject.GetComponent("pixel_color");
			Pixel_TEMP.transform.parent = PIXEL_HERE.transform.parent;
			pixel_color_js.id_color = j + 1;
			Pixel_TEMP.name = "PIXELCOLOR_" + (j + 1);
			pos++;
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Only the frame where the selection changes toggles the eraser highlight, on entering or
		// leaving colour 16.
		if (color_select != color_old)
		{
			if (color_select == 16)
			{
				Destello_goma.SetActive(true);
			}

			if (color_old == 16)
			{
				Destello_goma.SetActive(false);
			}

			color_old = color_select;
		}

		if (RESET)
		{
			StartCoroutine(reiniciar());
			RESET = false;
		}

		if (GUARDAR)
		{
			old_id = -1;
			StartCoroutine(guardardiseno(edit_id));
			edit_id = -1;
			GUARDAR = false;
		}
		else
		{
			// old_id remembers the last drawn id, so imprimir starts once per change rather than
			// every frame.
			if (edit_id != -1 && old_id != edit_id)
			{
				old_id = edit_id;
				StartCoroutine(imprimir(edit_id));
			}

			if (capturar_id != -1)
			{
				imprimir2(capturar_id);
				capturar_id = -1;
			}
		}

		if (!bloqueo && edit_id != -1)
		{
			if (Input.GetMouseButtonDown(0))
			{
				pincel = true;
			}

			if (Input.GetMouseButtonUp(0))
			{
				pincel = false;
			}

			// pincel stays set between button down and up, so dragging paints a cell each frame.
			if (pincel)
			{
				pintar();
			}
		}
	}

	/// <summary>
	/// Locks painting and shows the press object. Then, pausing 0.15 s per row, it copies each cell
	/// into COLOR_CUSTOM, appends it to Strings as two digits and switches it to the pp_ look with
	/// an offset shadow. Afterwards it hands the string to GESTION_JS.guardarcustom, sets
	/// RECARGA_ID and clears the edit state before unlocking. Example: cells 2 then 16 add "0216",
	/// so a full grid gives 512 characters.
	/// </summary>
	public IEnumerator guardardiseno(int id)
	{
		bloqueo = true;
		GUARDANDOIMAN = false;
		Debug.Log("guardardiseno" + id);
		sound.sonidosolo(16);
		if (!TIENES_PLANCHA)
		{
			TIENES_PLANCHA = true;
			// The instance replaces the prefab reference, so later saves only reactivate it.
			GO_PLANCHA = (GameObject) Instantiate(GO_PLANCHA, new Vector3(0f, 0.8f, 0f), Quaternion.identity);
		}
		else
		{
			GO_PLANCHA.SetActive(true);
		}

		yield return new WaitForSeconds(0.6f);
		string Strings = null;
		for (int i = 0; i < 256; i++)
		{
			if (i % 16 == 0)
			{
				yield return new WaitForSeconds(0.15f);
			}

			Strings = Strings + iman_custom[i].ToString("00");
			COLOR_CUSTOM[id, i] = iman_custom[i];
			if (iman_custom[i] != 16)
			{
				SPRITE_Pixel[i].sprite = ATLAS.SPRITE(6, "pp_" + iman_custom[i]);
				SPRITE_Pixel[i].transform.localScale = new Vector3(0.43f, 0.43f, SPRITE_Pixel[i].transform.localScale.z);
				SPRITE_Pixel_s[i].sprite = ATLAS.SPRITE_SOLO("pp_sombra");
			}

			SPRITE_Pixel_s[i].sprite = ATLAS.SPRITE_SOLO("pp_sombra");
			SPRITE_Pixel_s[i].transform.localScale = new Vector3(0.41f, 0.41f, SPRITE_Pixel_s[i].transform.localScale.z);
			SPRITE_Pixel_s[i].transform.position = new Vector3(POS_X[i] + 0.07f, POS_Y[i] - 0.09f, SPRITE_Pixel_s[i].transform.position.z);
		}

		yield return new WaitForSeconds(0.5f);
		IMAN_SAVE.id_capturado = id;
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(GESTION_JS.guardarcustom(Strings, id));
		recargartext(id);
		old_id = -1;
		edit_id = -1;
		GO_PLANCHA.SetActive(false);
		GUARDANDOIMAN = true;
		bloqueo = false;
	}

	public void recargartext(int ID)
	{
		RECARGA_ID = ID;
	}

	/// <summary>
	/// Redraws the grid from iman_custom in the p_ editing look, with each shadow aligned under its
	/// pixel, pausing 0.05 s and playing a sound per row; empty cells hide their shadow object.
	/// pincel is cleared at the end so a click held during the redraw does not paint.
	/// </summary>
	public IEnumerator imprimir(int ID)
	{
		Debug.Log("imprimir");
		bloqueo = true;
		for (int i = 0; i < 256; i++)
		{
			if (i % 16 == 0)
			{
				sound.sonidosolo(15);
				yield return new WaitForSeconds(0.05f);
			}

			if (iman_custom[i] != 16)
			{
				MESH_Pixel_s[i].SetActive(true);
				SPRITE_Pixel[i].sprite = ATLAS.SPRITE(6, "p_" + iman_custom[i]);
			}
			else
			{
				MESH_Pixel_s[i].SetActive(false);
				SPRITE_Pixel[i].sprite = null;
			}

			SPRITE_Pixel_s[i].sprite = ATLAS.SPRITE(6, "p_sombra");
			SPRITE_Pixel[i].transform.localScale = new Vector3(0.4f, 0.4f, SPRITE_Pixel[i].transform.localScale.z);
			SPRITE_Pixel_s[i].transform.localScale = new Vector3(0.36f, 0.36f, SPRITE_Pixel_s[i].transform.localScale.z);
			SPRITE_Pixel_s[i].transform.position = new Vector3(POS_X[i], POS_Y[i], SPRITE_Pixel_s[i].transform.position.z);
		}

		pincel = false;
		bloqueo = false;
	}

	/// <summary>
	/// Applies the same pp_ look as a finished save, but in one frame and without locking; empty
	/// cells lose both sprites while their objects stay as they were.
	/// </summary>
	public void imprimir2(int ID)
	{
		Debug.Log("imprimir2");
		for (int i = 0; i < 256; i++)
		{
			if (iman_custom[i] != 16)
			{
				MESH_Pixel_s[i].SetActive(true);
				MESH_Pixel[i].SetActive(true);
				SPRITE_Pixel[i].sprite = ATLAS.SPRITE(6, "pp_" + iman_custom[i]);
				SPRITE_Pixel[i].transform.localScale = new Vector3(0.43f, 0.43f, SPRITE_Pixel[i].transform.localScale.z);
				SPRITE_Pixel_s[i].sprite = ATLAS.SPRITE_SOLO("pp_sombra");
				SPRITE_Pixel_s[i].transform.localScale = new Vector3(0.41f, 0.41f, SPRITE_Pixel_s[i].transform.localScale.z);
				SPRITE_Pixel_s[i].transform.position = new Vector3(POS_X[i] + 0.07f, POS_Y[i] - 0.09f, SPRITE_Pixel_s[i].transform.position.z);
			}
			else
			{
				SPRITE_Pixel[i].sprite = null;
				SPRITE_Pixel_s[i].sprite = null;
			}
		}
	}

	/// <summary>
	/// Empties every cell row by row, resetting the model to 16 as it clears the visuals.
	/// </summary>
	public IEnumerator reiniciar()
	{
		Debug.Log("reiniciar");
		bloqueo = true;
		for (int i = 0; i < 256; i++)
		{
			if (i % 16 == 0)
			{
				sound.sonidosolo(15);
				yield return new WaitForSeconds(0.05f);
			}

			SPRITE_Pixel[i].sprite = null;
			MESH_Pixel_s[i].SetActive(false);
			iman_custom[i] = 16;
		}

		bloqueo = false;
	}

	/// <summary>
	/// -1 locks at once; any other value unlocks after half a second.
	/// </summary>
	public IEnumerator lapsus(int i)
	{
		if (i == -1)
		{
			bloqueo = true;
		}
		else
		{
			yield return new WaitForSeconds(0.5f);
			bloqueo = false;
		}
	}

	public void pintar()
	{
		ray = camara2.ScreenPointToRay(Input.mousePosition);
		// Colliders are matched by name: "PIXEL_17" splits into PIXEL and 17, giving index 16,
		// while swatches and shadows carry other prefixes.
		if (Physics.Raycast(ray, out rayHitInfo))
		{
			string text = string.Empty + rayHitInfo.collider.gameObject.name;
			string[] partes = text.Split("_"[0]);
			if (partes[0] == "PIXEL")
			{
				int indice = UnityBuiltins.parseInt(partes[1]) - 1;
				// Skipping unchanged cells keeps a drag over one cell from repeating the sound and
				// animation.
				if (iman_custom[indice] != color_select)
				{
					sound.sonidosolo(27);
					iman_custom[indice] = color_select;
					StartCoroutine(ANIMAR_BOTON(rayHitInfo.collider.gameObject));
					if (color_select == 16)
					{
						MESH_Pixel_s[indice].SetActive(false);
						SPRITE_Pixel[indice].sprite = null;
					}
					else
					{
						MESH_Pixel_s[indice].SetActive(true);
						SPRITE_Pixel[indice].sprite = ATLAS.SPRITE(6, "p_" + iman_custom[indice]);
					}
				}
			}
		}
	}

	/// <summary>
	/// Squashes the clicked cell in three phases of about ten 0.01 s steps: stretch the height,
	/// ease the height back to 0.4 while widening, then ease the width back to 0.4. Each Lerp
	/// starts from the current scale, so the steps compound, and the last two lines snap both axes
	/// to exactly 0.4.
	/// </summary>
	public IEnumerator ANIMAR_BOTON(GameObject GO)
	{
		float x = 0.4f;
		float y = 0.4f;
		float avance = 0f;
		while (avance < 0.5f)
		{
			yield return new WaitForSeconds(0.01f);
			GO.transform.localScale = new Vector3(GO.transform.localScale.x, Mathf.Lerp(GO.transform.localScale.y, GO.transform.localScale.y * 1.2f, avance), GO.transform.localScale.z);
			avance += 0.05f;
		}

		avance = 0f;
		while (avance < 0.5f)
		{
			yield return new WaitForSeconds(0.01f);
			GO.transform.localScale = new Vector3(GO.transform.localScale.x, Mathf.Lerp(GO.transform.localScale.y, y, avance), GO.transform.localScale.z);
			GO.transform.localScale = new Vector3(Mathf.Lerp(GO.transform.localScale.x, GO.transform.localScale.x * 1.1f, avance), GO.transform.localScale.y, GO.transform.localScale.z);
			avance += 0.05f;
		}

		avance = 0f;
		while (avance < 0.5f)
		{
			yield return new WaitForSeconds(0.01f);
			GO.transform.localScale = new Vector3(Mathf.Lerp(GO.transform.localScale.x, x, avance), GO.transform.localScale.y, GO.transform.localScale.z);
			avance += 0.05f;
		}

		GO.transform.localScale = new Vector3(x, GO.transform.localScale.y, GO.transform.localScale.z);
		GO.transform.localScale = new Vector3(GO.transform.localScale.x, y, GO.transform.localScale.z);
	}

	public virtual void Main()
	{
	}
}
