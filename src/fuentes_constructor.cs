/*
 * Sets the prices of 12 fonts, lets GESTION_JS.POSEERFONT fill ownership, then creates 12 font
 * objects in one column at x 26.1. Each object receives its id, price and owned flag.
 */
using Boo.Lang.Runtime;
[System.Serializable]
public class fuentes_constructor : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Fuente;
	public UnityEngine.GameObject FUENTE_HERE;
	private UnityEngine.GameObject Fuente_TEMP;
	public int a;
	public int count;
	private FONT_JS font_js;

	public fuentes_constructor() 
	{}

	[System.NonSerialized]
	public static int[] COST_PUNTOS = new int[12];
	[System.NonSerialized]
	public static bool[] POSEER = new bool[12];

	public virtual void  Start()
	{
		llenararray();
		Fuentes_Load_all();
	}

	public virtual void  llenararray()
	{
		// Fonts 1 and 2 are free and the rest cost 250.
		COST_PUNTOS[0] = 0;
		COST_PUNTOS[1] = 0;
		COST_PUNTOS[2] = 250;
		COST_PUNTOS[3] = 250;
		COST_PUNTOS[4] = 250;
		COST_PUNTOS[5] = 250;
		COST_PUNTOS[6] = 250;
		COST_PUNTOS[7] = 250;
		COST_PUNTOS[8] = 250;
		COST_PUNTOS[9] = 250;
		COST_PUNTOS[10] = 250;
		COST_PUNTOS[11] = 250;
		GESTION_JS.POSEERFONT();
	}

	public virtual void  Fuentes_Load_all()
	{
		a = 0;
		while (a < 13)
		{
			count++;
			// Skips slot 6, so a runs 0 to 5, then 7 to 12, while count runs 1 to 12. Font 1 sits
			// at y 3.4, and font 7 takes a 7, landing at y 3.4 - 7.91 = -4.51.
			if (a == 6) { a++; }
			Fuente_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(Fuente, new UnityEngine.Vector3(26.1f, (3.4f - (1.13f * a)), 0), UnityEngine.Quaternion.identity));
			Fuente_TEMP.transform.parent = FUENTE_HERE.transform.parent;
			Fuente_TEMP.name = (RuntimeServices.op_Addition("FUENTE_", count));
			((UnityEngine.SpriteRenderer) Fuente_TEMP.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ATLAS.SPRITE(3, (RuntimeServices.op_Addition("f", count)));
			font_js = ((FONT_JS) Fuente_TEMP.GetComponent("FONT_JS"));
			font_js.ID_FONT = count;
			// count starts at 1, so the arrays are read at count - 1.
			font_js.coste = COST_PUNTOS[count - 1];
			font_js.posees = POSEER[count - 1];
			a++;
		}
	}

	public virtual void  Main() {}
}
