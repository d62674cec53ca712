/*
 * Start first fills the static price table, has GESTION_JS.POSEERHOJA fill ownership and sets the
 * swatch order, then HOJAS_Load_all instantiates every item from those tables. Swapping the two
 * calls would make items read zeros. Every grid reuses the same pos and linea fields as its column
 * counter and running row offset, resetting them between grids. Each instance is named with its id
 * and parented beside one of the HOJA_HERE markers. Its id is written into its script component,
 * plus price and ownership for sheets.
 */
using Boo.Lang.Runtime;
/// <summary>
/// Builds 24 sheets across four pages, 6 per page in 2 rows of 3, plus three pages of 12 colour
/// swatches in 2 rows of 6.
/// </summary>
[System.Serializable]
public class hojas_constructor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] HOJA_HERE;
	public UnityEngine.GameObject COLOR_HERE;
	private UnityEngine.GameObject Hoja_TEMP;
	public UnityEngine.GameObject Hoja;
	public UnityEngine.GameObject Hoja2;
	public UnityEngine.GameObject Hoja_color;
	/// <summary>
	/// Sheets per page and also the step between page ids, so page k holds ids 6k+1 to 6k+6 and
	/// reads COST_PUNTOS and POSEER from index 6k.
	/// </summary>
	private int num_hojas;
	/// <summary>
	/// Swatches per page; three pages of 12 use ordencolor entries 1 to 36.
	/// </summary>
	private int num_hojas_COLOR;
	/// <summary>
	/// Running y offset of the current row, lowered by one spacing at the start of each row; its
	/// field default of 0 is the starting value for the first sheet grid.
	/// </summary>
	private float linea;
	/// <summary>
	/// Column index within the current row, multiplied by the spacing to get x.
	/// </summary>
	private int pos;
	private float separacion;
	private float separacion_COLOR;
	private float altura;
	private HOJA_JS hoja_js;
	private COLOR_JS color_js;

	public hojas_constructor() 
	{
		num_hojas = 6;
		num_hojas_COLOR = 12;
		separacion = 1.5f;
		separacion_COLOR = 0.75f;
		// Added to the y of every sheet and swatch alike.
		altura = 0.75f;
	}

	/// <summary>
	/// Sheet prices indexed by sheet id minus 1. POSEERHOJA fills ownership after the prices are
	/// set.
	/// </summary>
	[System.NonSerialized]
	public static int[] COST_PUNTOS = new int[24];
	[System.NonSerialized]
	public static bool[] POSEER = new bool[24];
	/// <summary>
	/// Gives the display order of colour ids. Entry 0 is never read: the swatch pages use entries
	/// 1-12, 13-24 and 25-36.
	/// </summary>
	[System.NonSerialized]
	public static int[] ordencolor = new int[37];

	public virtual void  Start()
	{
		llenararray();
		HOJAS_Load_all();
	}

	/// <summary>
	/// Must run before HOJAS_Load_all, because the loops copy prices, ownership and colour ids out
	/// of these static arrays as each item is created.
	/// </summary>
	public virtual void  llenararray()
	{
		COST_PUNTOS[0] = 0;
		COST_PUNTOS[1] = 0;
		COST_PUNTOS[2] = 0;
		COST_PUNTOS[3] = 100;
		COST_PUNTOS[4] = 200;
		COST_PUNTOS[5] = 300;
		COST_PUNTOS[6] = 400;
		COST_PUNTOS[7] = 400;
		COST_PUNTOS[8] = 400;
		COST_PUNTOS[9] = 400;
		COST_PUNTOS[10] = 400;
		COST_PUNTOS[11] = 400;
		COST_PUNTOS[12] = 400;
		COST_PUNTOS[13] = 400;
		COST_PUNTOS[14] = 400;
		COST_PUNTOS[15] = 400;
		COST_PUNTOS[16] = 400;
		COST_PUNTOS[17] = 400;
		COST_PUNTOS[18] = 400;
		COST_PUNTOS[19] = 400;
		COST_PUNTOS[20] = 400;
		COST_PUNTOS[21] = 400;
		COST_PUNTOS[22] = 400;
		COST_PUNTOS[23] = 400;
		GESTION_JS.POSEERHOJA();
		// Each colour id from 1 to 36 appears exactly once, so the three swatch pages show every
		// colour once; for example, the fourth swatch of page one reads entry 4 and gets id 22.
		ordencolor[0] = 0;
		ordencolor[1] = 1;
		ordencolor[2] = 2;
		ordencolor[3] = 3;
		ordencolor[4] = 22;
		ordencolor[5] = 23;
		ordencolor[6] = 6;
		ordencolor[7] = 19;
		ordencolor[8] = 20;
		ordencolor[9] = 21;
		ordencolor[10] = 4;
		ordencolor[11] = 5;
		ordencolor[12] = 24;
		ordencolor[13] = 7;
		ordencolor[14] = 8;
		ordencolor[15] = 9;
		ordencolor[16] = 28;
		ordencolor[17] = 29;
		ordencolor[18] = 12;
		ordencolor[19] = 25;
		ordencolor[20] = 26;
		ordencolor[21] = 27;
		ordencolor[22] = 10;
		ordencolor[23] = 11;
		ordencolor[24] = 30;
		ordencolor[25] = 13;
		ordencolor[26] = 14;
		ordencolor[27] = 15;
		ordencolor[28] = 34;
		ordencolor[29] = 35;
		ordencolor[30] = 18;
		ordencolor[31] = 31;
		ordencolor[32] = 32;
		ordencolor[33] = 33;
		ordencolor[34] = 16;
		ordencolor[35] = 17;
		ordencolor[36] = 36;
	}

	public virtual void  Update()
	{}

	public virtual void  HOJAS_Load_all()
	{
		// Sheets 1-6 go under HOJA_HERE[1]. Each group of 3 starts a new row 1.5 lower, so the
		// first row is at y -5 + 0.75 - 1.5 = -5.75.
		for (int a = 0; a < (num_hojas); a++)
		{
			// At a = 3 the second row starts: pos goes back to 0 and linea to -3, so y = -5 + 0.75
			// - 3 = -7.25 and x is again 20.48.
			if ((a % 3) == 0)
			{
				pos = 0;
				linea += -(separacion);
			}
			// x = 20.48 + 1.5 * pos gives the columns 20.48, 21.98 and 23.48.
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja, new UnityEngine.Vector3(20.48f + (separacion * pos), -5 + altura + linea, 0), UnityEngine.Quaternion.identity));
			Hoja_TEMP.name = (RuntimeServices.op_Addition("HOJA_", (a + 1)));
			// Instances are parented to the marker's parent, so they sit beside HOJA_HERE[1]
			// rather than under it.
			Hoja_TEMP.transform.parent = HOJA_HERE[1].transform.parent;
			hoja_js = ((HOJA_JS) Hoja_TEMP.GetComponent("HOJA_JS"));
			hoja_js.ID_HOJA = a + 1;
			// Price and ownership use index a, which is the sheet id minus 1.
			hoja_js.coste = COST_PUNTOS[a];
			hoja_js.posees = POSEER[a];
			pos++;
		}
		// pos and linea are reset before every grid so each page starts from its own top-left
		// corner.
		pos = 0;
		linea = 0;
		for (int i = 0; i < (num_hojas_COLOR); i++)
		{
			// Rows of 6 swatches: linea -0.75, then -1.5, gives y -8.5 and -9.25.
			if ((i % 6) == 0)
			{
				pos = 0;
				linea += -(separacion_COLOR);
			}
			// The swatch grids start at x 20.1, 27.1 and 34.1, 7 units apart, matching the sheet
			// pages at 20.48, 27.48, 34.48 and 41.48.
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja_color, new UnityEngine.Vector3(20.1f + (separacion_COLOR * pos), -8.5f + altura + linea, 0), UnityEngine.Quaternion.identity));
			// The name and ID come from ordencolor, not from i, so i = 3 gives COLOR_22 with
			// ID_COLOR 22; swatches get no price or ownership.
			Hoja_TEMP.name = (RuntimeServices.op_Addition("COLOR_", ordencolor[i + 1]));
			Hoja_TEMP.transform.parent = HOJA_HERE[1].transform.parent;
			color_js = ((COLOR_JS) Hoja_TEMP.GetComponent("COLOR_JS"));
			color_js.ID_COLOR = ordencolor[i + 1];
			pos++;
		}
		pos = 0;
		linea = 0;
		for (int n = 0; n < (num_hojas_COLOR); n++)
		{
			if ((n % 6) == 0)
			{
				pos = 0;
				linea += -(separacion_COLOR);
			}
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja_color, new UnityEngine.Vector3(27.1f + (separacion_COLOR * pos), -8.5f + altura + linea, 0), UnityEngine.Quaternion.identity));
			// n + 13 maps this page's 12 swatches to ordencolor entries 13 to 24.
			Hoja_TEMP.name = (RuntimeServices.op_Addition("COLOR_", ordencolor[n + 13]));
			// Swatches 13-24 and sheets 7-12 go under HOJA_HERE[0], while swatches 25-36 and
			// sheets 13-18 go under HOJA_HERE[2].
			Hoja_TEMP.transform.parent = HOJA_HERE[0].transform.parent;
			color_js = ((COLOR_JS) Hoja_TEMP.GetComponent("COLOR_JS"));
			color_js.ID_COLOR = ordencolor[n + 13];
			pos++;
		}
		pos = 0;
		linea = 0;
		for (int p = 0; p < (num_hojas_COLOR); p++)
		{
			if ((p % 6) == 0)
			{
				pos = 0;
				linea += -(separacion_COLOR);
			}
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja_color, new UnityEngine.Vector3(34.1f + (separacion_COLOR * pos), -8.5f + altura + linea, 0), UnityEngine.Quaternion.identity));
			// p + 25 maps this page to entries 25 to 36, the last of the 37-entry array.
			Hoja_TEMP.name = (RuntimeServices.op_Addition("COLOR_", ordencolor[p + 25]));
			Hoja_TEMP.transform.parent = HOJA_HERE[2].transform.parent;
			color_js = ((COLOR_JS) Hoja_TEMP.GetComponent("COLOR_JS"));
			color_js.ID_COLOR = ordencolor[p + 25];
			pos++;
		}
		pos = 0;
		linea = 0;
		// Sheets 7 to 12, priced from index w + 6.
		for (int w = 0; w < (num_hojas); w++)
		{
			if ((w % 3) == 0)
			{
				pos = 0;
				linea += -(separacion);
			}
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja, new UnityEngine.Vector3(27.48f + (separacion * pos), -5 + altura + linea, 0), UnityEngine.Quaternion.identity));
			Hoja_TEMP.name = (RuntimeServices.op_Addition("HOJA_", (w + 1 + num_hojas)));
			Hoja_TEMP.transform.parent = HOJA_HERE[0].transform.parent;
			hoja_js = ((HOJA_JS) Hoja_TEMP.GetComponent("HOJA_JS"));
			hoja_js.ID_HOJA = (w + 1 + num_hojas);
			pos++;
			// pos was already advanced above, which only moves the next sheet's x and not these
			// fields.
			hoja_js.coste = COST_PUNTOS[w + num_hojas];
			hoja_js.posees = POSEER[w + num_hojas];
		}
		pos = 0;
		linea = 0;
		for (int x = 0; x < (num_hojas); x++)
		{
			if ((x % 3) == 0)
			{
				pos = 0;
				linea += -(separacion);
			}
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja, new UnityEngine.Vector3(34.48f + (separacion * pos), -5 + altura + linea, 0), UnityEngine.Quaternion.identity));
			// Ids 13 to 18, priced from index x + 12.
			Hoja_TEMP.name = (RuntimeServices.op_Addition("HOJA_", (x + 1 + (num_hojas * 2))));
			Hoja_TEMP.transform.parent = HOJA_HERE[2].transform.parent;
			hoja_js = ((HOJA_JS) Hoja_TEMP.GetComponent("HOJA_JS"));
			hoja_js.ID_HOJA = (x + 1 + (num_hojas * 2));
			pos++;
			hoja_js.coste = COST_PUNTOS[x + (num_hojas * 2)];
			hoja_js.posees = POSEER[x + (num_hojas * 2)];
		}
		pos = 0;
		linea = 0;
		// Sheets 19-24 go under HOJA_HERE[3], which has no swatch grid.
		for (int y = 0; y < (num_hojas); y++)
		{
			if ((y % 3) == 0)
			{
				pos = 0;
				linea += -(separacion);
			}
			Hoja_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Hoja, new UnityEngine.Vector3(41.48f + (separacion * pos), -5 + altura + linea, 0), UnityEngine.Quaternion.identity));
			// Ids 19 to 24 read indices 18 to 23, the last six of COST_PUNTOS.
			Hoja_TEMP.name = (RuntimeServices.op_Addition("HOJA_", (y + 1 + (num_hojas * 3))));
			Hoja_TEMP.transform.parent = HOJA_HERE[3].transform.parent;
			hoja_js = ((HOJA_JS) Hoja_TEMP.GetComponent("HOJA_JS"));
			hoja_js.ID_HOJA = (y + 1 + (num_hojas * 3));
			pos++;
			hoja_js.coste = COST_PUNTOS[y + (num_hojas * 3)];
			hoja_js.posees = POSEER[y + (num_hojas * 3)];
		}
	}

	public virtual void  Main() {}
}
