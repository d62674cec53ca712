/*
 * Sets the prices of 18 fridges, lets GESTION_JS.POSEERFRIGO fill ownership, then creates the 18
 * fridge objects over three pages of six, in rows of three. Each object receives its id, price and
 * owned flag. Start must run llenararray first, because Frigos_Load_all copies from COST_PUNTOS
 * and POSEER.
 */
using Boo.Lang.Runtime;
[System.Serializable]
public class frigo_constructor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Frigo;
	public UnityEngine.GameObject[] FRIGO_HERE;
	private UnityEngine.GameObject Frigo_TEMP;
	private FRIGO_JS frigo_js;
	public int a;
	public int pag;
	public int pagx;
	private float linea;
	public int count;

	public frigo_constructor() 
	{
		linea = -1.1f;
	}

	/// <summary>
	/// Indexed by fridge id minus 1. POSEERFRIGO fills POSEER once the prices are set.
	/// </summary>
	[System.NonSerialized]
	public static int[] COST_PUNTOS = new int[18];
	[System.NonSerialized]
	public static bool[] POSEER = new bool[18];

	public virtual void  Start()
	{
		llenararray();
		Frigos_Load_all();
	}

	public virtual void  llenararray()
	{
		// Fridge 1 is free and the others cost 500.
		COST_PUNTOS[0] = 0;
		COST_PUNTOS[1] = 500;
		COST_PUNTOS[2] = 500;
		COST_PUNTOS[3] = 500;
		COST_PUNTOS[4] = 500;
		COST_PUNTOS[5] = 500;
		COST_PUNTOS[6] = 500;
		COST_PUNTOS[7] = 500;
		COST_PUNTOS[8] = 500;
		COST_PUNTOS[9] = 500;
		COST_PUNTOS[10] = 500;
		COST_PUNTOS[11] = 500;
		COST_PUNTOS[12] = 500;
		COST_PUNTOS[13] = 500;
		COST_PUNTOS[14] = 500;
		COST_PUNTOS[15] = 500;
		COST_PUNTOS[16] = 500;
		COST_PUNTOS[17] = 500;
		GESTION_JS.POSEERFRIGO();
	}

	public virtual void  Frigos_Load_all()
	{
		a = 1;
		// Ids 1 to 3 sit at y -1.1 with count 1 to 3, giving x -12.6, -11.4 and -10.2 plus pagx.
		// Id 4 starts a new row at y -2.3 with count reset. pagx is added to every x, so pages
		// differ only by their FRIGO_HERE parent.
		while (a < 19)
		{
			// Each new page starts again from the top. After the +1.2 row step, its first row
			// lands at y -1.1, the same height as page 0's first row.
			if (a == 7)
			{
				pag = 1;
				linea = 0.1f;
			}
			if (a == 13)
			{
				pag = 2;
				linea = 0.1f;
			}
			if ((a != 1) && ((a % 3) == 1))
			{
				linea += -(1.2f);
				count = 0;
			}
			count = count + 1;
			Frigo_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Frigo, new UnityEngine.Vector3(-13.8f + (count * 1.2f) + pagx, linea, -0.5f), UnityEngine.Quaternion.identity));
			Frigo_TEMP.transform.parent = FRIGO_HERE[pag].transform.parent;
			Frigo_TEMP.name = (RuntimeServices.op_Addition("FRIGO_", a));
			frigo_js = ((FRIGO_JS) Frigo_TEMP.GetComponent("FRIGO_JS"));
			frigo_js.ID_frigo = a;
			// Ids start at 1, so the arrays are read at a - 1.
			frigo_js.coste = COST_PUNTOS[a - 1];
			frigo_js.posees = POSEER[a - 1];
			((UnityEngine.SpriteRenderer) Frigo_TEMP.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ATLAS.SPRITE(37, (RuntimeServices.op_Addition("n", a)));
			a++;
		}
	}

	public virtual void  Main() {}
}
