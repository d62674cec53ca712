/*
 * Waits until the custom image for id_iman_custom is loaded, asking GESTION_JS to load it if no
 * request is flagged. It then builds a 16×16 grid of pixel sprites, each with a shadow object,
 * from PIXEL_INPUT.COLOR_CUSTOM. Colour 16 marks an empty cell. cambiar_iman only restyles the
 * objects cargar_iman created, so it needs cargar_iman to have finished.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class IMAN_WIDGET : MonoBehaviour
{
	public int id_iman_custom;

	public int old_id_iman_custom;

	public GameObject PIXEL_HERE;

	public GameObject Pixel;

	public GameObject Sombra;

	public MINIPIXEL minipixel;

	public int id_nota;

	public int linea;

	public int pos;

	public bool EDITANDO;

	public SpriteRenderer[] SPRITE_Pixel;

	public GameObject[] SPRITE_Pixel_s;

	public GameObject[] MESH_Pixel;

	public IMAN_WIDGET()
	{
		// Starting at -1 lets the first row break, at i = 0, make the top row 0.
		linea = -1;
		SPRITE_Pixel = new SpriteRenderer[256];
		SPRITE_Pixel_s = new GameObject[256];
		MESH_Pixel = new GameObject[256];
	}

	public new virtual void Start()
	{
		StartCoroutine(cargar_iman());
	}

	public new virtual void cambiar_iman()
	{
		for (int i = 0; i < 256; i++)
		{
			// Colour 16 is an empty cell: the pixel is hidden, and tienesombra also gives it no
			// shadow.
			if (PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, i] == 16)
			{
				MESH_Pixel[i].SetActive(false);
			}
			else
			{
				// The sprite name comes from the colour index; colour 5 gives "pp_5_lite" from
				// atlas 1.
				SPRITE_Pixel[i].sprite = ATLAS.SPRITE(1, RuntimeServices.op_Addition(RuntimeServices.op_Addition("pp_", PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, i]), "_lite"));
				MESH_Pixel[i].SetActive(true);
			}
			SPRITE_Pixel_s[i].SetActive(tienesombra(i, PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, i]));
		}
	}

	public new virtual IEnumerator cargar_iman()
	{
		Debug.Log("cargar_iman");
		// Polls every 0.2 s, starting a load only while no request is flagged for this id.
		while (!GESTION_JS.CARGACUSTOM[id_iman_custom])
		{
			if (!GESTION_JS.CARGACUSTOM_PETICION[id_iman_custom])
			{
				StartCoroutine(GESTION_JS.cargariconobd(id_iman_custom));
			}
			yield return new WaitForSeconds(0.2f);
		}
		float scalepixel;
		float scalepixel_s;
		float proporcionpixel;
		float ajustepixel;
		float poscus;
		float poscus2;
		poscus2 = 0.08f;
		poscus = -0.08f;
		scalepixel = 0.25f;
		scalepixel_s = 0.24f;
		proporcionpixel = 0.04f;
		ajustepixel = -0.002f;
		for (int i = 0; i < 256; i++)
		{
			// Every 16 indices the column resets and the row advances; i = 17 gives row 1, column
			// 1.
			if (i % 16 == 0)
			{
				pos = 0;
				linea++;
			}
			// For row 0, column 0, the shadow sits at +(-0.162, 0.162) from the widget and the
			// pixel at (-0.17, 0.17). The shadow is nudged 0.008 inward and placed 0.1 further
			// along z. Each column or row step moves 0.04.
			SPRITE_Pixel_s[i] = (GameObject)Instantiate(Sombra, new Vector3(poscus2 + base.transform.position.x - scalepixel_s + ajustepixel + proporcionpixel * pos, poscus + base.transform.position.y + scalepixel_s - ajustepixel - linea * proporcionpixel, base.transform.position.z + 0.1f), Quaternion.identity);
			SPRITE_Pixel_s[i].transform.parent = PIXEL_HERE.transform.parent;
			MESH_Pixel[i] = (GameObject)Instantiate(Pixel, new Vector3(poscus2 + base.transform.position.x - scalepixel + proporcionpixel * pos, poscus + base.transform.position.y + scalepixel - linea * proporcionpixel, base.transform.position.z), Quaternion.identity);
			MESH_Pixel[i].name = RuntimeServices.op_Addition("pixel_hoja", i + 1);
			MESH_Pixel[i].transform.parent = PIXEL_HERE.transform.parent;
			SPRITE_Pixel_s[i].transform.localScale = new Vector3(scalepixel, scalepixel, scalepixel);
			MESH_Pixel[i].transform.localScale = new Vector3(scalepixel, scalepixel, scalepixel);
			SPRITE_Pixel[i] = (SpriteRenderer)MESH_Pixel[i].transform.GetComponent(typeof(SpriteRenderer));
			pos++;
			if (PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, i] == 16)
			{
				MESH_Pixel[i].SetActive(false);
			}
			else
			{
				SPRITE_Pixel[i].sprite = ATLAS.SPRITE(1, RuntimeServices.op_Addition(RuntimeServices.op_Addition("pp_", PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, i]), "_lite"));
				MESH_Pixel[i].SetActive(true);
			}
			SPRITE_Pixel_s[i].SetActive(tienesombra(i, PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, i]));
			SPRITE_Pixel_s[i].layer = 12;
			MESH_Pixel[i].layer = 12;
		}
		// Writes a random value in [-0.1, 0.1] into the rotation quaternion's z component to give
		// each widget a slight tilt.
		float v = UnityEngine.Random.Range(-0.1f, 0.1f);
		Quaternion rotacion = base.transform.rotation;
		rotacion.z = v;
		base.transform.rotation = rotacion;
	}

	public new virtual bool tienesombra(int int_p, int col_p)
	{
		// A filled cell gets a shadow on the grid border or beside an empty neighbour. The border
		// tests run first, so the ±1 and ±16 lookups only happen for interior cells and stay
		// within 0–255.
		return col_p != 16 && (int_p < 16 || int_p > 240 || int_p % 16 == 15 || int_p % 16 == 0 || PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p + 1] == 16 || PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p - 1] == 16 || PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p + 16] == 16 || PIXEL_INPUT.COLOR_CUSTOM[id_iman_custom, int_p - 16] == 16);
	}

	public new virtual void Main()
	{
	}
}
