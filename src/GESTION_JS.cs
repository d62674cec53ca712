using System;
using System.Collections;
using System.IO;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GESTION_JS : MonoBehaviour
{
	public GameObject ARCHIVO;
	public GameObject NOTAS;
	public GameObject IMANES;
	public GameObject HOJAS;
	public GameObject COLOR;
	public GameObject FUENTE;
	public GameObject PIXEL;
	public GameObject MENU;
	public GameObject GAMES;
	public GameObject REALTIENDA;
	public GameObject BUTTON;
	public GameObject IMANES_PAG_0;
	public GameObject IMANES_PAG_1;
	public GameObject IMANES_PAG_2;
	public GameObject IMANES_PAG_3;
	public GameObject IMANES_PAG_4;
	public GameObject HOJA_PAG_0;
	public GameObject HOJA_PAG_1;
	public GameObject HOJA_PAG_2;
	public GameObject BUILD_STATIC;
	public GameObject BUILD_NOTAS;
	public GameObject BUILD_HEADER;
	public GameObject BUILD_IMANES;
	public GameObject BUILD_HOJAS;
	public GameObject BUILD_FUENTE;
	public GameObject BUILD_FRIGO;
	public GameObject BUILD_MENU;
	public GameObject BUILD_PIXEL;
	public GameObject BUILD_INPUT;
	/// <summary>
	/// Static fields are shared by every instance and survive scene reloads.
	/// </summary>
	[NonSerialized]
	static public bool TUTOS;
	public bool cargadotodo;
	private float SLEEP;
	[NonSerialized]
	static public float tiempo;
	/// <summary>
	/// One shared database handle reachable from any script.
	/// </summary>
	[NonSerialized]
	static public SqliteDatabase sqlDB;
	[NonSerialized]
	static public int[] TUTO = new int[25];
	/// <summary>
	/// Text table with 999 slots, indexed by number.
	/// </summary>
	[NonSerialized]
	static public string[] IDIOM = new string[999];
	public GESTION_JS()
	{
		// SLEEP: the pause between the constructors Start wakes, and between Update's checks.
		SLEEP = 0.15f;
	}
	/// <summary>
	/// Loads the data, then wakes the constructors one at a time, SLEEP seconds apart. The fridges
	/// come first: VAR_STATIC reads their prices when it draws the next random fridge.
	/// </summary>
	public virtual IEnumerator Start()
	{
		DataTable ajustes = cargarbd().ExecuteQuery("SELECT CAMPO, VALOR FROM MENU");
		foreach (DataRow row in ajustes.Rows)
		{
			int valor = Convert.ToInt32(row["VALOR"]);
			switch (Convert.ToInt32(row["CAMPO"]))
			{
			case 1: VAR_STATIC.SOUND = valor; break;
			case 2: VAR_STATIC.RENDIMIENTO = valor; break;
			case 4: VAR_STATIC.RANDOM = valor; break;
			case 7: VAR_STATIC.IDIOMA = valor; break;
			}
		}
		cargarString();
		cargartuto();
		foreach (GameObject build in new GameObject[] { BUILD_FRIGO, BUILD_STATIC, BUILD_NOTAS, BUILD_HEADER, BUILD_IMANES, BUILD_HOJAS, BUILD_FUENTE, BUILD_MENU, BUILD_PIXEL, BUILD_INPUT })
		{
			build.SetActive(true);
			yield return new WaitForSeconds(SLEEP);
		}
		cargadotodo = true;
	}
	/// <summary>
	/// Once everything is built, shows only the screens and pages INPUT_A has in view, checked every
	/// SLEEP seconds. RENDIMIENTO on (odd) runs at 60 frames a second, off at 30.
	/// </summary>
	public virtual void Update()
	{
		if (!cargadotodo) return;
		tiempo += Time.deltaTime;
		if (tiempo < SLEEP) return;
		tiempo = 0;
		Application.targetFrameRate = (VAR_STATIC.RENDIMIENTO % 2 == 0) ? 30 : 60;
		ARCHIVO.SetActive(INPUT_A.en_archivo);
		NOTAS.SetActive(INPUT_A.en_notas);
		BUTTON.SetActive(INPUT_A.en_notas);
		IMANES.SetActive(INPUT_A.en_imanes);
		HOJAS.SetActive(INPUT_A.en_hojas);
		COLOR.SetActive(INPUT_A.en_hojas);
		FUENTE.SetActive(INPUT_A.en_fuente);
		PIXEL.SetActive(INPUT_A.en_pixel);
		MENU.SetActive(INPUT_A.en_menu);
		GAMES.SetActive(INPUT_A.en_game);
		REALTIENDA.SetActive(INPUT_A.en_realtienda);
		IMANES_PAG_0.SetActive(INPUT_A.en_pag_iman[0]);
		IMANES_PAG_1.SetActive(INPUT_A.en_pag_iman[1]);
		IMANES_PAG_2.SetActive(INPUT_A.en_pag_iman[2]);
		IMANES_PAG_3.SetActive(INPUT_A.en_pag_iman[3]);
		IMANES_PAG_4.SetActive(INPUT_A.en_pag_iman[4]);
		HOJA_PAG_0.SetActive(INPUT_A.en_pag_hoja[0]);
		HOJA_PAG_1.SetActive(INPUT_A.en_pag_hoja[1]);
		HOJA_PAG_2.SetActive(INPUT_A.en_pag_hoja[2]);
	}
	/// <summary>
	/// The shared database, opened on first use. A new database file gets the schema that ships
	/// with the game.
	/// </summary>
	public static SqliteDatabase cargarbd()
	{
		if (sqlDB == null)
		{
			sqlDB = new SqliteDatabase("memocool.db");
			if (!File.Exists(sqlDB.FilePath)) sqlDB.ExecuteNonQuery(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "schema.sql")));
		}
		return sqlDB;
	}
	/// <summary>
	/// Fills IDIOM from the column VAR_STATIC.IDIOMA picks: 1 ES, 2 EN, 3 FR, 4 DE, 5 IT, 6 PT.
	/// </summary>
	public static void cargarString()
	{
		string columna = new string[] { "ES", "EN", "FR", "DE", "IT", "PT" }[VAR_STATIC.IDIOMA - 1];
		foreach (DataRow row in cargarbd().ExecuteQuery("SELECT ID, " + columna + " AS TEXTO FROM IDIOMA").Rows)
			IDIOM[Convert.ToInt32(row["ID"])] = (string)row["TEXTO"];
	}
	public static void cargartuto()
	{
		TUTOS = false;
		foreach (DataRow row in cargarbd().ExecuteQuery("SELECT ID, SHOW FROM TUTORIAL").Rows)
		{
			TUTO[Convert.ToInt32(row["ID"])] = Convert.ToInt32(row["SHOW"]);
			if (Convert.ToInt32(row["SHOW"]) == 0) TUTOS = true;
		}
	}
	public static IEnumerator guardartuto(int id)
	{
		cargarbd().ExecuteNonQuery("UPDATE TUTORIAL SET SHOW=1 WHERE ID=$0", id);
		cargartuto();
		yield break;
	}
	/// <summary>
	/// Saves one menu setting: field 1 sound, 2 performance, 3 fridge, 4 random, 7 language.
	/// </summary>
	public static IEnumerator guardarcambiosmenu(int value, int field)
	{
		cargarbd().ExecuteNonQuery("INSERT OR REPLACE INTO MENU (CAMPO, VALOR) VALUES ($0, $1)", field, value);
		yield break;
	}
	/// <summary>
	/// A board note dragged from oldOrden to newOrden: the notes from..to move one place up (down
	/// true) or down.
	/// </summary>
	public static IEnumerator ordenar(bool down, int from, int to, int oldOrden, int newOrden)
	{
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ORDEN=CASE WHEN ORDEN=$3 THEN $4 ELSE ORDEN+$0 END WHERE ESTADO=0 AND (ORDEN BETWEEN $1 AND $2 OR ORDEN=$3)", down ? -1 : 1, from, to, oldOrden, newOrden);
		yield break;
	}
	/// <summary>
	/// Moves a board note to the top of the archive, without its reminder.
	/// </summary>
	public static IEnumerator archivar(int id, int orden)
	{
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ORDEN=ORDEN-1 WHERE ESTADO=0 AND ORDEN>$0", orden);
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ORDEN=ORDEN+1 WHERE ESTADO=1");
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ESTADO=1, ORDEN=1, EVENTO='NULL', ID_PUSH=-1 WHERE ID=$0", id);
		yield break;
	}
	/// <summary>
	/// Moves an archived note to the top of the board.
	/// </summary>
	public static IEnumerator recuperar(int id, int orden)
	{
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ORDEN=ORDEN-1 WHERE ESTADO=1 AND ORDEN>$0", orden);
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ORDEN=ORDEN+1 WHERE ESTADO=0");
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ESTADO=0, ORDEN=1 WHERE ID=$0", id);
		yield break;
	}
	/// <summary>
	/// Deletes one note; a photo note (hoja 0 or below) takes its photo file with it.
	/// </summary>
	public static IEnumerator BORRARONE(int id, int orden, int hoja)
	{
		cargarbd().ExecuteNonQuery("UPDATE NOTAS SET ORDEN=ORDEN-1 WHERE ESTADO=(SELECT ESTADO FROM NOTAS WHERE ID=$0) AND ORDEN>$1", id, orden);
		cargarbd().ExecuteNonQuery("DELETE FROM NOTAS WHERE ID=$0", id);
		if (hoja <= 0) File.Delete(FOTO(id));
		yield break;
	}
	/// <summary>
	/// Deletes every archived note and the photos of the photo notes among them.
	/// </summary>
	public static IEnumerator BORRARALL()
	{
		foreach (DataRow row in cargarbd().ExecuteQuery("SELECT ID FROM NOTAS WHERE ESTADO=1 AND ID_HOJA<=0").Rows)
			File.Delete(FOTO(Convert.ToInt32(row["ID"])));
		cargarbd().ExecuteNonQuery("DELETE FROM NOTAS WHERE ESTADO=1");
		yield break;
	}
	private static string FOTO(int id)
	{
		return Path.Combine(Application.persistentDataPath, "PHOTO_" + id.ToString("D5") + ".jpg");
	}
	/// <summary>
	/// The PlayerPrefs group KEY_&lt;group&gt;_&lt;i&gt; of each purchase kind: 0 magnet, 1 font,
	/// 2 custom, 3 sheet, 4 fridge. These follow the backup's order (magnets, sheets, fonts,
	/// fridges, custom as groups 1, 3, 4, 5, 2). i is the item's place in its POSEER array.
	/// </summary>
	private static int[] GRUPO = new int[] { 1, 4, 2, 3, 5 };
	/// <summary>
	/// Records a purchase. Ids start at 1, custom magnet ids at 500.
	/// </summary>
	public static void GUARDARCOMPRA(int kind, int id)
	{
		PlayerPrefs.SetInt("KEY_" + GRUPO[kind] + "_" + (id - (kind == 2 ? 500 : 1)), 1);
	}
	/// <summary>
	/// An item is owned when it costs nothing or was bought.
	/// </summary>
	private static void POSEER(bool[] poseer, int[] coste, int kind)
	{
		for (int i = 0; i < poseer.Length; i++)
			poseer[i] = (i < coste.Length && coste[i] == 0) || PlayerPrefs.GetInt("KEY_" + GRUPO[kind] + "_" + i) == 1;
	}
	public static void POSEERIMAN() { POSEER(imanes_constructor.POSEER, imanes_constructor.COST_PUNTOS, 0); }
	public static void POSEERFONT() { POSEER(fuentes_constructor.POSEER, fuentes_constructor.COST_PUNTOS, 1); }
	public static void POSEERCUSTOM() { POSEER(imanes_constructor.POSEER_CUSTOM, imanes_constructor.COST_PUNTOS_CUSTOM, 2); }
	public static void POSEERHOJA() { POSEER(hojas_constructor.POSEER, hojas_constructor.COST_PUNTOS, 3); }
	public static void POSEERFRIGO() { POSEER(frigo_constructor.POSEER, frigo_constructor.COST_PUNTOS, 4); }
	/// <summary>
	/// CUSTOM.MATRIZ of each custom magnet, as CARGARINDICESCUSTOM last read it.
	/// </summary>
	[NonSerialized]
	static public string[] INDICECUSTOM = new string[8];
	/// <summary>
	/// Per custom magnet: loaded into PIXEL_INPUT.COLOR_CUSTOM, and load requested.
	/// </summary>
	[NonSerialized]
	static public bool[] CARGACUSTOM = new bool[8];
	[NonSerialized]
	static public bool[] CARGACUSTOM_PETICION = new bool[8];
	public static void CARGARINDICESCUSTOM()
	{
		foreach (DataRow row in cargarbd().ExecuteQuery("SELECT ID, MATRIZ FROM CUSTOM").Rows)
			INDICECUSTOM[Convert.ToInt32(row["ID"])] = (string)row["MATRIZ"];
	}
	public static IEnumerator cargariconobd(int slot)
	{
		CARGACUSTOM_PETICION[slot] = true;
		string matriz = (string)cargarbd().ExecuteQuery("SELECT MATRIZ FROM CUSTOM WHERE ID=$0", slot).Rows[0]["MATRIZ"];
		for (int i = 0; i < 256; i++) PIXEL_INPUT.COLOR_CUSTOM[slot, i] = int.Parse(matriz.Substring(i * 2, 2));
		CARGACUSTOM[slot] = true;
		yield break;
	}
	public static IEnumerator guardarcustom(string matriz, int slot)
	{
		cargarbd().ExecuteNonQuery("UPDATE CUSTOM SET MATRIZ=$0 WHERE ID=$1", matriz, slot);
		yield break;
	}
	/// <summary>
	/// True when promo code (a, b) was already redeemed here; otherwise records it as redeemed.
	/// </summary>
	public static bool CHECKCODE(int a, int b, int coins)
	{
		if (cargarbd().ExecuteQuery("SELECT A FROM CODIGOS WHERE A=$0 AND B=$1", a, b).Rows.Count > 0) return true;
		cargarbd().ExecuteNonQuery("INSERT INTO CODIGOS (A, B, COINS) VALUES ($0, $1, $2)", a, b, coins);
		return false;
	}
	public virtual void Main()
	{
	}
}
