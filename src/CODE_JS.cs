/*
 * Lets the player build a code of three cells (MODO 0) or four cells (MODO 1) from a grid of 72
 * symbol pieces, shows each chosen symbol in its cell, and sends the finished code off for
 * checking. Other code talks to it through the static CLIC, RESET and VALIDAR fields, which Update
 * reads and clears each frame. Start empties the cells and builds the grid. Update then places
 * each posted id in the first empty cell, restores the placeholder sprites on RESET, and on
 * VALIDAR formats the cells as three-digit groups and starts a coroutine.
 */
using Boo.Lang.Runtime;
[System.Serializable]
public class CODE_JS : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int CLIC;
	[System.NonSerialized]
	public static bool RESET;
	[System.NonSerialized]
	public static bool VALIDAR;
	public UnityEngine.GameObject IMAN_HERE;
	public UnityEngine.Sprite interrogante;
	private UnityEngine.GameObject Iman_TEMP;
	public UnityEngine.GameObject Iman;
	private float linea;
	private int pos;
	public UnityEngine.GameObject[] GO_CELDAS;
	public int MODO;

	public CODE_JS() 
	{
		GO_CELDAS = new UnityEngine.GameObject[4];
	}

	[System.NonSerialized]
	public static int[] CELDAS = new int[4];

	public virtual void  Start()
	{
		CELDAS[0] = 0;
		CELDAS[1] = 0;
		CELDAS[2] = 0;
		if (MODO == 1) CELDAS[3] = 0;
		IMANES_CODE();
	}

	public virtual void  Update()
	{
		bool a = true;
		if (CLIC != 0)
		{
			UnityEngine.Debug.Log(RuntimeServices.op_Addition("Clic en:", CLIC));
			// Fills cells strictly in order. When every cell is already full, the id is dropped,
			// but CLIC is still cleared below.
			if (CELDAS[0] == 0)
			{
				CELDAS[0] = CLIC;
				IMPRIMIRCELDA(0, CLIC);
			}
			else
			{
				if (CELDAS[1] == 0)
				{
					CELDAS[1] = CLIC;
					IMPRIMIRCELDA(1, CLIC);
				}
				else
				{
					if (CELDAS[2] == 0)
					{
						CELDAS[2] = CLIC;
						IMPRIMIRCELDA(2, CLIC);
					}
					else
					{
						if (MODO == 1)
						{
							if (CELDAS[3] == 0)
							{
								CELDAS[3] = CLIC;
								IMPRIMIRCELDA(3, CLIC);
							}
						}
					}
				}
			}
			CLIC = 0;
		}
		if (RESET == a)
		{
			CELDAS[0] = 0;
			CELDAS[1] = 0;
			CELDAS[2] = 0;
			((UnityEngine.SpriteRenderer) GO_CELDAS[0].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = interrogante;
			((UnityEngine.SpriteRenderer) GO_CELDAS[1].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = interrogante;
			((UnityEngine.SpriteRenderer) GO_CELDAS[2].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = interrogante;
			if (MODO == 1)
			{
				CELDAS[3] = 0;
				((UnityEngine.SpriteRenderer) GO_CELDAS[3].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = interrogante;
			}
			RESET = false;
		}
		if (VALIDAR == a)
		{
			VALIDAR = false;
			if (MODO == 0)
			{
				// REGISTRAR
				if (CELDAS[2] != 0) StartCoroutine(conect_php.VALIDARCODE(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CELDAS[0].ToString("000"), string.Empty), CELDAS[1].ToString("000")), string.Empty), CELDAS[2].ToString("000"))));
			}
			if (MODO == 1)
			{
				// REFERIDO
				if (CELDAS[3] != 0) if (UnityEngine.PlayerPrefs.GetInt("TUREFERENCIA") == 1) Toast.Add_msg_id(GESTION_JS.IDIOM[95]);
				else if (UnityEngine.PlayerPrefs.GetString("CODEREF") == RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CELDAS[0].ToString("000"), "-"), CELDAS[1].ToString("000")), "-"), CELDAS[2].ToString("000")), "-"), CELDAS[3].ToString("000"))) Toast.Add_msg_id(GESTION_JS.IDIOM[113]);
				else StartCoroutine(conect_php.VALIDARREFERIDO(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(CELDAS[0].ToString("000"), "-"), CELDAS[1].ToString("000")), "-"), CELDAS[2].ToString("000")), "-"), CELDAS[3].ToString("000"))));
			}
		}
	}

	public virtual void  IMPRIMIRCELDA(int celda, int id)
	{
		if (MODO == 0)
		{
			// MODO 0 has only three cells, so a cell index of 3 is ignored.
			if (celda == 3) return;
		}
		(( UnityEngine.SpriteRenderer)GO_CELDAS[celda].GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ATLAS.SPRITE_d(id, 0, (RuntimeServices.op_Addition("i", id)));
	}

	public virtual void  IMANES_CODE()
	{
		// Builds 72 pieces in 9 rows of 8. linea starts at 0 and drops by 0.6 before each row, so
		// row 1 sits at y 1.7. Piece 10 (pos 2, row 2) lands at x -5.9, y 1.1. linea is never
		// reset, so calling this again would continue further down.
		for (int a = 0; a < 72; a++)//cuantos imanes
		{
			if ((a % 8) == 0)//cuantos imanes en cada línea
			{
				pos = 0;
				linea += -0.6f;//separacion líneas
			}
			Iman_TEMP = ((UnityEngine.GameObject) UnityEngine.Object.Instantiate(((UnityEngine.GameObject) Iman), new UnityEngine.Vector3(-7.1f + (0.6f) * pos, 2.3f + linea, -2.9f), UnityEngine.Quaternion.identity));
			Iman_TEMP.name = (RuntimeServices.op_Addition("IMANCODE_", (a + 1)));
			// Parented to the marker's parent, which makes each piece a sibling of IMAN_HERE.
			// Pieces are named IMANCODE_1 to 72 and use atlas variant 1.
			Iman_TEMP.transform.parent = IMAN_HERE.transform.parent;
			((UnityEngine.SpriteRenderer) Iman_TEMP.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ATLAS.SPRITE_d((a + 1), 1, (RuntimeServices.op_Addition("i", (a + 1))));
			pos++;

		}
	}

	public virtual void  Main() {}
}
