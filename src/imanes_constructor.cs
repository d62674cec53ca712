/*
 * Builds the shop's magnet grid. Start fills the static price tables, then clones the Iman prefab
 * 108 times in three 6×6 blocks, each block grouped next to a different IMAN_HERE reference. Each
 * clone's IMAN_JS component gets its 1-based ID, sprite, owned flag and cost, and the base grid
 * positions go into static arrays shared by every instance. The eight custom magnets are spawned
 * later in two batches of four, from Update, when the static cargarcustom is set to a negative
 * value. The cursors pos and linea are shared by all loaders, and every block but the first resets
 * them before laying itself out.
 */
using UnityEngine;

[System.Serializable]
public class imanes_constructor : MonoBehaviour {

	/// <summary>
	/// Only the parents of entries 0 to 4 are used, and spawned magnets become siblings of these
	/// objects, so the array needs at least five elements.
	/// </summary>
	public GameObject[] IMAN_HERE;
	private GameObject Iman_TEMP; // Iman temporal para declarar la nueva posición

	// Prefefino
	public GameObject Iman;
	public GameObject Iman2;
	/// <summary>
	/// Prefab cloned for the custom magnets; Iman is the prefab for the 108 standard ones.
	/// </summary>
	public GameObject Iman_custom;

	// Obtener propiedades de Iman
	private IMAN_JS iman_js;

	// TIENDA
	public GameObject TIENDA;

	// Numero de imanes del atlas
	private	int num_imanes = 36;

	// calcular posicion
	private float linea;
	/// <summary>
	/// Column index within the current row; with linea, the row's vertical offset that only ever
	/// decreases from zero, it forms the layout cursor shared by every loader.
	/// </summary>
	private int pos;

	// CALIBRAR TIENDA *****************************************

	// COSTES custom
	[System.NonSerialized]
	public static int [] COST_PUNTOS = new int [109];
	
	// POSEER GALERIA
	[System.NonSerialized]
	public static bool[] POSEER = new bool [144];

	// ************************ CUSTOM
	// COSTES custom
	[System.NonSerialized]
	public static int [] COST_PUNTOS_CUSTOM = new int [8];

	// POSEER GALERIA
	[System.NonSerialized]
	public static bool[] POSEER_CUSTOM = new bool[8];

	// posiciones base CUSTOM
	[System.NonSerialized]
	public static Vector3[] POS_CUSTOM = new Vector3[8];

	// posiciones base
	[System.NonSerialized]
	public static Vector3[] POS_IMAN = new Vector3[109];

	/// <summary>
	/// The order matters: the prices must be in place before IMANES_Load_all copies COST_PUNTOS and
	/// POSEER into each spawned magnet.
	/// </summary>
	public virtual void Start () {
		ponerprecios ();
		IMANES_Load_all ();
	}

	/// <summary>
	/// Fills the price tables by hand. Custom slot n costs 100 × n points. Standard magnets 0–23
	/// are free, 24–47 rise from 25 to 125 in steps of 25, and 48 onward cost 150.
	/// </summary>
	public virtual void ponerprecios () {
		// CUSTOM CUSTOM CUSTOM ********************
		// COSTES custom
		COST_PUNTOS_CUSTOM [0] = (0);
		COST_PUNTOS_CUSTOM [1] = (100);
		COST_PUNTOS_CUSTOM [2] = (200);
		COST_PUNTOS_CUSTOM [3] = (300);
		COST_PUNTOS_CUSTOM [4] = (400);
		COST_PUNTOS_CUSTOM [5] = (500);
		COST_PUNTOS_CUSTOM [6] = (600);
		COST_PUNTOS_CUSTOM [7] = (700);

		// Called after the custom costs are written and before the standard cost table is filled.
		GESTION_JS.POSEERCUSTOM ();

		// DEFAULT **************************
		
		// COSTE de puntos de los imanes
		// pack imanes "base"
		COST_PUNTOS [0] = 0; // 1
		COST_PUNTOS [1] = 0;
		COST_PUNTOS [2] = 0;
		COST_PUNTOS [3] = 0;
		COST_PUNTOS [4] = 0;
		COST_PUNTOS [5] = 0;
		COST_PUNTOS [6] = 0; // 2
		COST_PUNTOS [7] = 0;
		COST_PUNTOS [8] = 0;
		COST_PUNTOS [9] = 0;
		COST_PUNTOS [10] = 0;
		COST_PUNTOS [11] = 0;
		COST_PUNTOS [12] = 0; // 3
		COST_PUNTOS [13] = 0;
		COST_PUNTOS [14] = 0;
		COST_PUNTOS [15] = 0;
		COST_PUNTOS [16] = 0;
		COST_PUNTOS [17] = 0;
		COST_PUNTOS [18] = 0; // 4
		COST_PUNTOS [19] = 0;
		COST_PUNTOS [20] = 0;
		COST_PUNTOS [21] = 0;
		COST_PUNTOS [22] = 0;
		COST_PUNTOS [23] = 0;

		// pack imanes "super estrella"
		COST_PUNTOS [24] = 25; // 1
		COST_PUNTOS [25] = 25;
		COST_PUNTOS [26] = 25;
		COST_PUNTOS [27] = 50;
		COST_PUNTOS [28] = 50;
		COST_PUNTOS [29] = 50;
		COST_PUNTOS [30] = 75; // 2
		COST_PUNTOS [31] = 75;
		COST_PUNTOS [32] = 75;
		COST_PUNTOS [33] = 75;
		COST_PUNTOS [34] = 75;
		COST_PUNTOS [35] = 75;
		COST_PUNTOS [36] = 100; // 3
		COST_PUNTOS [37] = 100;
		COST_PUNTOS [38] = 100;
		COST_PUNTOS [39] = 100;
		COST_PUNTOS [40] = 100;
		COST_PUNTOS [41] = 100;
		COST_PUNTOS [42] = 125; // 4
		COST_PUNTOS [43] = 125;
		COST_PUNTOS [44] = 125;
		COST_PUNTOS [45] = 125;
		COST_PUNTOS [46] = 125;
		COST_PUNTOS [47] = 125;

		// pack imanes bizarras
		COST_PUNTOS [48] = 150; // 1
		COST_PUNTOS [49] = 150;
		COST_PUNTOS [50] = 150;
		COST_PUNTOS [51] = 150;
		COST_PUNTOS [52] = 150;
		COST_PUNTOS [53] = 150;
		COST_PUNTOS [54] = 150; // 2
		COST_PUNTOS [55] = 150;
		COST_PUNTOS [56] = 150;
		COST_PUNTOS [57] = 150;
		COST_PUNTOS [58] = 150;
		COST_PUNTOS [59] = 150;
		COST_PUNTOS [60] = 150; // 3
		COST_PUNTOS [61] = 150;
		COST_PUNTOS [62] = 150;
		COST_PUNTOS [63] = 150;
		COST_PUNTOS [64] = 150;
		COST_PUNTOS [65] = 150;
		COST_PUNTOS [66] = 150; // 4
		COST_PUNTOS [67] = 150;
		COST_PUNTOS [68] = 150;
		COST_PUNTOS [69] = 150;
		COST_PUNTOS [70] = 150;
		COST_PUNTOS [71] = 150;
		COST_PUNTOS [72] = 150; // 5
		COST_PUNTOS [73] = 150;
		COST_PUNTOS [74] = 150;
		COST_PUNTOS [75] = 150;
		COST_PUNTOS [76] = 150;
		COST_PUNTOS [77] = 150;
		COST_PUNTOS [78] = 150; // 6
		COST_PUNTOS [79] = 150;
		COST_PUNTOS [80] = 150;
		COST_PUNTOS [81] = 150;
		COST_PUNTOS [82] = 150;
		COST_PUNTOS [83] = 150;
		COST_PUNTOS [84] = 150; // 7
		COST_PUNTOS [85] = 150;
		COST_PUNTOS [86] = 150;
		COST_PUNTOS [87] = 150;
		COST_PUNTOS [88] = 150;
		COST_PUNTOS [89] = 150;
		COST_PUNTOS [90] = 150; // 8
		COST_PUNTOS [91] = 150;
		COST_PUNTOS [92] = 150;
		COST_PUNTOS [93] = 150;
		COST_PUNTOS [94] = 150;
		COST_PUNTOS [95] = 150;

		// pack imanes Imposibles
		COST_PUNTOS [96] = 150; // 1
		COST_PUNTOS [97] = 150;
		COST_PUNTOS [98] = 150;
		COST_PUNTOS [99] = 150;
		COST_PUNTOS [100] = 150;
		COST_PUNTOS [101] = 150;
		COST_PUNTOS [102] = 150; // 2
		COST_PUNTOS [103] = 150;
		COST_PUNTOS [104] = 150;
		COST_PUNTOS [105] = 150;
		COST_PUNTOS [106] = 150;
		COST_PUNTOS [107] = 150;
		COST_PUNTOS [108] = 150;

		// Runs once every COST_PUNTOS entry is set; Start calls IMANES_Load_all next, which reads
		// POSEER for each magnet.
		GESTION_JS.POSEERIMAN ();
	}



	/// <summary>
	/// Array slot k + offset (0, 36 or 72) gives ID slot + 1, so ID_IMAN and the "IMAN_n" names are
	/// 1-based while POSEER, COST_PUNTOS and POS_IMAN are 0-based.
	/// </summary>
	public virtual void IMANES_Load_all () {
		// CALCULAR PRECIOS DE POSICIONES NORMALES
		// CAJAAA IMANES 
		for (var k = 0; k < num_imanes; k++) { // 36 num imanes
			// Every sixth magnet starts a new row: the column resets and the row moves 0.75 down.
			// linea is not reset before this first block, so it starts from its field value, zero
			// on the first call. For example, k = 7 gives pos 1 and linea −1.5, so the position is
			// (20.85, 8.25, 0).
			if (k % 6 == 0) {
				pos = 0;
				linea -= 0.75f; }
			// POS_IMAN uses an x base of 20.1 in all three blocks, while the instances use 20.1,
			// 27.1 and 34.1. The stored positions therefore match the spawned ones only in this
			// first block.
			POS_IMAN[k] = new Vector3 (20.1f  + (0.75f * pos), 9.75f + linea , 0);
			// Instanciar Iman base
			Iman_TEMP = Instantiate (Iman, new Vector3 (20.1f  + (0.75f*pos), 9.75f + linea , 0), Quaternion.identity) as GameObject;
			Iman_TEMP.name = "IMAN_" + (k + 1);
			// Assigning transform.parent keeps the world position given to Instantiate, so the
			// magnet stays where it was placed and is only grouped under the parent of
			// IMAN_HERE[2].
			Iman_TEMP.transform.parent = IMAN_HERE[2].transform.parent;
			// custom IMAN
			iman_js = Iman_TEMP.GetComponent("IMAN_JS") as IMAN_JS; // COJER SCRIPT DE IMAN
			iman_js.ID_IMAN = k + 1;
			iman_js.custom = false;
			iman_js.posees = POSEER [k];
			iman_js.coste = COST_PUNTOS [k];

			pos ++;
			// Cargar imagen
			(Iman_TEMP.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = ATLAS.SPRITE_d(k + 1, 1,  "i" + (k+1));
		}
		// RUSOS
		pos = 0; linea = 0;
		// Second block: slots 36–71 and IDs 37–72, with instances shifted 7 units right of the
		// first block and grouped under IMAN_HERE[3]'s parent. pos and linea are reset first so
		// its rows start at the same height.
		for (int i = 0; i < num_imanes; i++) { // 36 num imanes
			if (i % 6 == 0) {
				pos = 0;
				linea -= 0.75f; }
			POS_IMAN[i + num_imanes] = new Vector3 (20.1f  + (0.75f * pos), 9.75f + linea , 0);
			// Instanciar Iman base
			Iman_TEMP = Instantiate (Iman, new Vector3 (27.1f  + (0.75f*pos), 9.75f + linea , 0), Quaternion.identity) as GameObject;
			Iman_TEMP.name = "IMAN_" + (i + 1 + num_imanes);
			Iman_TEMP.transform.parent = IMAN_HERE[3].transform.parent;
			// Cargar imagen
			(Iman_TEMP.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = ATLAS.SPRITE_d(i + num_imanes + 1, 1,  "i" + (i+num_imanes+1));
			// custom IMAN
			iman_js = Iman_TEMP.GetComponent("IMAN_JS") as IMAN_JS; // COJER SCRIPT DE IMAN
			iman_js.custom = false;
			iman_js.posees = POSEER [i + num_imanes];
			iman_js.coste = COST_PUNTOS [i + num_imanes];
			iman_js.ID_IMAN = i + 1 + num_imanes;
			pos ++; }
		// LOCAS .... IMANES
		pos = 0; linea = 0;
		for (int j = 0; j < num_imanes; j++) { // 36 num imanes
			if (j % 6 == 0) {
				pos = 0;
				linea -= 0.75f; }
			// The offset 72 is a literal and equals 2 × num_imanes only while num_imanes is 36.
			// POS_IMAN and COST_PUNTOS have 109 slots, so j + 72 stays in range only while
			// num_imanes is at most 37.
			POS_IMAN[j + 72] = new Vector3 (20.1f  + (0.75f * pos), 9.75f + linea , 0);
			// Instanciar Iman base
			Iman_TEMP = Instantiate (Iman, new Vector3 (34.1f  + (0.75f*pos), 9.75f + linea , 0), Quaternion.identity) as GameObject;
			Iman_TEMP.name = "IMAN_" + (j + 1 + 72);
			Iman_TEMP.transform.parent = IMAN_HERE[4].transform.parent;
			// Cargar imagen
			(Iman_TEMP.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = ATLAS.SPRITE_d(j + 72 + 1, 1,  "i" + (j+72+1));
			// custom IMAN
			iman_js = Iman_TEMP.GetComponent("IMAN_JS") as IMAN_JS; // COJER SCRIPT DE IMAN
			iman_js.custom = false;
			iman_js.posees = POSEER [j + 72];
			iman_js.coste = COST_PUNTOS [j + 72];
			iman_js.ID_IMAN = j + 1 + 72;
			pos ++; }
	}

	// CARGAR CUSTOM
	[System.NonSerialized]
	public static int cargarcustom;

	/// <summary>
	/// Polls the static cargarcustom every frame. A value of 0 or above does nothing, −1 loads the
	/// first custom batch once (guarded by load1), and any other negative value loads the second
	/// batch and removes this component, so Update stops running. In each loading case the flag
	/// returns to 0, so each request is handled once.
	/// </summary>
	public virtual void Update () {
		if (cargarcustom >= 0) return;
		if (cargarcustom == -1) {
			if (!load1) CUSTOM1_Load_all (); }
		else {
			CUSTOM2_Load_all ();
			// Removing the component does not end this call, so the reset of cargarcustom below
			// still runs.
			Destroy(this); }
		cargarcustom = 0;
	}

	/// <summary>
	/// Set at the start of CUSTOM1_Load_all, so a repeated −1 request spawns nothing new.
	/// </summary>
	private bool load1 = false;

	/// <summary>
	/// Spawns custom slots 0–3 in a 2×2 grid with 2-unit spacing under the parent of IMAN_HERE[1].
	/// Their IDs are 500–503, outside the 1–108 range of standard magnets. For example, i = 3 gives
	/// pos 1 and linea −4: the instance goes to (16, 6, 0) while POS_CUSTOM[3] records (23, 6, 0).
	/// </summary>
	public virtual void CUSTOM1_Load_all () {
		load1 = true;
		pos = 0; linea = 0;
		for (int i = 0; i < 4; i++) {
			if (i % 2 == 0) {
				pos = 0;
				linea -= 2; }
			POS_CUSTOM[i] = new Vector3 (21 + (2 * pos), 10  + linea , 0);
			// Instanciar Iman base
			Iman_TEMP = Instantiate (Iman_custom, new Vector3 (14 + (2*pos), 10  + linea , 0), Quaternion.identity) as GameObject;
			Iman_TEMP.name = "IMANCUSTOM_" + (i + 500);
			Iman_TEMP.transform.parent = IMAN_HERE[1].transform.parent;
			// Scale is set after parenting, so 0.7 is relative to the parent's scale rather than
			// to world scale.
			Iman_TEMP.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			// Cargar imagen
			(Iman_TEMP.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = PASTE_CUSTOM.GETCUSTOM(i);
			// custom IMAN
			iman_js = Iman_TEMP.GetComponent("IMAN_JS") as IMAN_JS; // COJER SCRIPT DE IMAN
			iman_js.custom = true;
			iman_js.posees = POSEER_CUSTOM [i];
			iman_js.coste = COST_PUNTOS_CUSTOM [i];
			iman_js.ID_IMAN = i + 500;
			pos ++;   }
	}

	/// <summary>
	/// Uses the same layout and world positions as CUSTOM1_Load_all, but for slots 4–7, IDs 504–507
	/// and the parent of IMAN_HERE[0]. PASTE_CUSTOM.GETCUSTOM is asked for slots 4–7.
	/// </summary>
	public virtual void CUSTOM2_Load_all () {
		pos = 0; linea = 0;
		for (int i = 0; i < 4; i++) {
			if (i % 2 == 0) {
				pos = 0;
				linea -= 2; }
			POS_CUSTOM[i + 4] = new Vector3 (21 + (2 * pos), 10  + linea , 0);
			// Instanciar Iman base
			Iman_TEMP = Instantiate (Iman_custom, new Vector3 (14 + (2*pos), 10  + linea , 0), Quaternion.identity) as GameObject;
			Iman_TEMP.name = "IMANCUSTOM_" + (i + 504);
			Iman_TEMP.transform.parent = IMAN_HERE[0].transform.parent;
			Iman_TEMP.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			// Cargar imagen
			(Iman_TEMP.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = PASTE_CUSTOM.GETCUSTOM(i + 4);
			// custom IMAN
			iman_js = Iman_TEMP.GetComponent("IMAN_JS") as IMAN_JS; // COJER SCRIPT DE IMAN
			iman_js.custom = true;
			iman_js.posees = POSEER_CUSTOM [i + 4];
			iman_js.coste = COST_PUNTOS_CUSTOM [i + 4];
			iman_js.ID_IMAN = i + 504;
			pos ++;   }
	}
}
