/*
 * Builds the note board from the NOTAS table. At start it calls CS_A.BORRAR_ALL, spawns one Nota
 * clone per active row (ESTADO 0) in two alternating columns, and copies each row's fields onto
 * the clone's NOTAS_JS component. Archived rows (ESTADO 1) are spawned the same way, once, when
 * another script sets cargarchivo. Other scripts ask for new blank notes by setting crearnota or
 * crearfoto, and Update turns those flags into Notas_Load_one calls that fill NEW_NOTA,
 * NEW_NOTA_JS and the INPUT_A.OPEN_* fields. guardarnew or guardarnew_arch must run while
 * NEW_NOTA_JS still points at that note, so it can insert the row at ORDEN 1 and read back its ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityScript.Lang;

/// <summary>
/// Most state lives in static fields so the static methods, which other scripts call, can reach the
/// prefab, the parent and the note being created without an instance reference. Start copies the
/// inspector values into those statics.
/// </summary>
[Serializable]
public class notas_constructor : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Prefab set in the inspector. Start copies it into the static Nota, which every Instantiate
	/// call in this class clones.
	/// </summary>
	public GameObject Nota_public;
	
	[NonSerialized]
	public static GameObject Nota;
	
	[NonSerialized]
	public static GameObject NEW_NOTA;
	
	[NonSerialized]
	public static NOTAS_JS NEW_NOTA_JS;
	
	/// <summary>
	/// Set in the inspector and copied to NOTAS_HERE by Start. Spawned notes are parented to this
	/// object's parent, so they become its siblings, not its children.
	/// </summary>
	public GameObject NOTAS_HERE_public;
	
	[NonSerialized]
	public static GameObject NOTAS_HERE;
	
	public GameObject ARCHIVOS_HERE;
	
	private GameObject Nota_TEMP;
	
	/// <summary>
	/// Component of the note the loaders spawned last. Each column branch writes to it, so column
	/// 0, which spawns the note and sets Nota_js, must be handled before the other columns of the
	/// same row.
	/// </summary>
	private NOTAS_JS Nota_js;
	
	[NonSerialized]
	public static NOTAS_JS JS_NEW;
	
	[NonSerialized]
	public static string JS_id;
	
	/// <summary>
	/// Lowered by 2.75 each time a new note goes to the right-hand column (odd numericos). After
	/// four new notes it has dropped by 5.5.
	/// </summary>
	[NonSerialized]
	public static float linea;
	
	/// <summary>
	/// Counts the rows loaded by Cargar_notas_SQL, and the total is sent to LOG_A at the end. Start
	/// resets it to 0, as it does num_arch.
	/// </summary>
	[NonSerialized]
	public static int num_note = 0;
	
	[NonSerialized]
	public static int num_arch = 0;
	
	[NonSerialized]
	public static int n_nueva;
	
	/// <summary>
	/// Checked once per frame by Update, which clears the flag before creating the note, so each
	/// set produces exactly one note. crearfoto works the same way.
	/// </summary>
	[NonSerialized]
	public static bool crearnota;
	
	[NonSerialized]
	public static bool crearfoto;
	
	[NonSerialized]
	public static DataTable result;
	
	/// <summary>
	/// Icon and color chosen for the latest new note. Notas_Load_one_V3 writes both values into its
	/// INSERT.
	/// </summary>
	[NonSerialized]
	public static int temp_icono;
	
	[NonSerialized]
	public static int temp_color;
	
	public CS_ADAPTER CS_A;
	
	/// <summary>
	/// temp_E, temp_T and temp_M hold the event, title and message of the last active row read by
	/// Cargar_notas_SQL.
	/// </summary>
	[NonSerialized]
	public static string temp_E;
	
	[NonSerialized]
	public static string temp_T;
	
	[NonSerialized]
	public static string temp_M;
	
	public int a;
	
	/// <summary>
	/// Number of new notes created since Start. Its parity picks the column: 0 goes to x 13.8, 1 to
	/// x 16.2, 2 to x 13.8 again.
	/// </summary>
	[NonSerialized]
	public static int numericos;
	
	[NonSerialized]
	public static bool cargarchivo;
	
	/// <summary>
	/// Once set, this stays true, and Start never resets it, so Update loads the archive at most
	/// once while the static values live.
	/// </summary>
	[NonSerialized]
	public static bool cargadoar;
	
	/// <summary>
	/// Maps a position to an ID_COLOR value and is filled in Start. New notes only pick positions 1
	/// to 23, so entries 0 and 24 to 36 are never chosen by this class.
	/// </summary>
	[NonSerialized]
	public static int[] ordencolor = new int[37];
	
	public virtual void Start()
	{
		numericos = 0;
		num_note = 0;
		num_arch = 0;
		Nota = Nota_public;
		NOTAS_HERE = NOTAS_HERE_public;
		// The coroutine runs synchronously up to its first yield, so CS_A.BORRAR_ALL and the query
		// happen inside this call, before ordencolor is filled. The loader never reads ordencolor,
		// so this order does no harm.
		StartCoroutine(Cargar_notas_SQL());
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

	/// <summary>
	/// Coroutine that loads every active row sorted by ORDEN. For each row it spawns a Nota clone,
	/// copies the columns onto its NOTAS_JS, and may schedule or clear a notification.
	/// </summary>
	public virtual IEnumerator Cargar_notas_SQL()
	{
		CS_A.BORRAR_ALL();
		string query = "SELECT * FROM NOTAS WHERE ESTADO=0 ORDER BY ORDEN";
		// This local result hides the static field of the same name, which the method leaves
		// untouched.
		DataTable result = GESTION_JS.cargarbd().ExecuteQuery(query);
		int rowcount = 0;
		int colcount = 0;
		System.Collections.IEnumerator iterator = UnityRuntimeServices.GetEnumerator(result.Rows);
		while (iterator.MoveNext())
		{
			System.Object col = iterator.Current;
			DataRow row;
			row = (DataRow)col;
			// Waits 0.02 s before each row, so notes appear one at a time. Fifty rows take at
			// least one second.
			yield return new UnityEngine.WaitForSeconds(0.02f);
			num_note++;
			rowcount++;
			colcount = 0;
			System.Collections.IEnumerator iterator2 = UnityRuntimeServices.GetEnumerator(result.Columns);
			// Columns are matched by position, not by name. The branches assume this order: ID,
			// TIPO, ESTADO, TITULO, MENSAJE, ID_IMAN, ID_HOJA, ID_FUENTE, ID_COLOR, CREADA,
			// EVENTO, ORDEN, SIZE, ALIG, ID_PUSH, C_FONT, EFECTO. That is the INSERT order with ID
			// first. Reordering the table's columns would put values into the wrong fields or make
			// the casts throw.
			for (; iterator2.MoveNext(); colcount++)
			{
				System.Object current = iterator2.Current;
				string col2;
				col2 = (string)current;
				int i = colcount;
				if (i == 0)
				{
					// Odd rows go to x 16.2 and even rows to x 13.8, so row 1 is at 16.2, row 2 at
					// 13.8 and row 3 at 16.2.
					if (rowcount % 2 == 0)
					{
						Nota_TEMP = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(13.8f, -7, 0), Quaternion.identity);
					}
					else
					{
						Nota_TEMP = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(16.2f, -7, 0), Quaternion.identity);
					}
					Nota_TEMP.name = "NOTE_" + row[col2];
					UnityRuntimeServices.Update(iterator, row);
					UnityRuntimeServices.Update(iterator2, col2);
					Nota_TEMP.transform.parent = NOTAS_HERE.transform.parent;
					Nota_js = ((NOTAS_JS)Nota_TEMP.GetComponent("NOTAS_JS"));
					Nota_js.BD_TIPO = 0;
					Nota_js.id_bd = System.Convert.ToInt32(row[col2]);
					UnityRuntimeServices.Update(iterator, row);
					UnityRuntimeServices.Update(iterator2, col2);
				}
				else
				{
					if (i == 1)
					{
						// Columns 1 and 2 (type and state) are not copied. BD_TIPO is set to 0
						// above, and the query already limits state to 0.
						continue;
					}
					else if (i == 2)
					{
						continue;
					}
					else if (i == 3)
					{
						temp_T = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
						Nota_js.BD_titulo = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 4)
					{
						temp_M = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
						Nota_js.BD_mensaje = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 5)
					{
						Nota_js.BD_icono = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 6)
					{
						Nota_js.BD_hoja = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 7)
					{
						Nota_js.BD_font = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 8)
					{
						Nota_js.ID_COLOR = UnityBuiltins.parseInt(row[col2].ToString());
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 9)
					{
						Nota_js.BD_fecha = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 10)
					{
						// A null event becomes the string "NULL", the same marker that the INSERT
						// statements and CREARNOTIFICACION write.
						if (RuntimeServices.EqualityOperator(row[col2], null))
						{
							Nota_js.BD_event = "NULL";
							temp_E = "NULL";
						}
						else
						{
							temp_E = (string)row[col2];
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
							Nota_js.BD_event = (string)row[col2];
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
					}
					else if (i == 11)
					{
						Nota_js.orden = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 12)
					{
						Nota_js.size = System.Convert.ToSingle(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 13)
					{
						Nota_js.BD_alig = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 14)
					{
						Nota_js.ID_PUSH = UnityBuiltins.parseInt(row[col2].ToString());
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
						// Any push id other than -1 leads to CREARNOTIFICACION. This works only
						// because title, message and event (columns 3, 4 and 10) were already read
						// earlier in the same row.
						if (UnityBuiltins.parseInt(row[col2].ToString()) != -1)
						{
							CREARNOTIFICACION();
						}
					}
					else if (i == 15)
					{
						Nota_js.BD_font_color = UnityBuiltins.parseInt(row[col2].ToString());
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 16)
					{
						Nota_js.ID_EFECTO = UnityBuiltins.parseInt(row[col2].ToString());
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
				}
			}
		}
		// Reports the running total num_note, not just this call's rows, because Start is the only
		// place it is reset.
		LOG_A.analytics("LOG", "NOTAS INICIO", "#" + num_note, 1);
	}

	/// <summary>
	/// Works on the note Nota_js currently points at. It is called from Cargar_notas_SQL while that
	/// row is being read.
	/// </summary>
	public virtual void CREARNOTIFICACION()
	{
		string cDateFormat = "yyyy'-'MM'-'dd' 'HH':'mm':'ss";
		// BD_event must match yyyy-MM-dd HH:mm:ss exactly, or ParseExact throws FormatException. A
		// null format provider means the current culture is used.
		System.DateTime convertedDate = DateTime.ParseExact(Nota_js.BD_event, cDateFormat, null);
		System.DateTime FechaActual = DateTime.Now;
		// A past event is cleared both in the table and on the note (EVENTO 'NULL', ID_PUSH -1),
		// so the next load does not reach this method for that note. A future event is passed to
		// CS_A.NOTIFICAR with the note's title and message.
		if ((convertedDate < FechaActual))
		{
			string query = "UPDATE `NOTAS` SET `EVENTO`='NULL',ID_PUSH=-1 WHERE `ID`=" + Nota_js.id_bd;
			GESTION_JS.cargarbd().ExecuteNonQuery(query);
			Nota_js.BD_event = "NULL";
			Nota_js.ID_PUSH = -1;
		}
		else
		{
			CS_A.NOTIFICAR(Nota_js.BD_event, Nota_js.BD_titulo, Nota_js.BD_mensaje);
		}
	}

	/// <summary>
	/// Loads archived rows whose ORDEN is above INPUT_A.n_archivada, all within one frame because
	/// this is not a coroutine. It uses the same positional column rules as Cargar_notas_SQL.
	/// </summary>
	public virtual void Cargar_archivo_SQL()
	{
		string query = "SELECT * FROM NOTAS WHERE ESTADO=1 AND ORDEN>" + INPUT_A.n_archivada + " ORDER BY ORDEN";
		DataTable result = GESTION_JS.cargarbd().ExecuteQuery(query);
		int rowcount = 0;
		int colcount = 0;
		DataRow row;
		string col2;
		int i;
		System.Collections.IEnumerator iterator2;
		System.Collections.IEnumerator iterator = UnityRuntimeServices.GetEnumerator(result.Rows);
		while (iterator.MoveNext())
		{
			System.Object col = iterator.Current;
			row = (DataRow)col;
			num_arch++;
			rowcount++;
			colcount = 0;
			for (iterator2 = UnityRuntimeServices.GetEnumerator(result.Columns); iterator2.MoveNext(); colcount++)
			{
				System.Object col23 = iterator2.Current;
				col2 = (string)col23;
				i = colcount;
				if (i == 0)
				{
					// Archived notes use x 9.3 for odd rows and x 6.7 for even rows, to the left
					// of the active columns.
					if (rowcount % 2 == 0)
					{
						Nota_TEMP = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(6.7f, -7, 0), Quaternion.identity);
					}
					else
					{
						Nota_TEMP = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(9.3f, -7, 0), Quaternion.identity);
					}
					Nota_TEMP.name = "ARCHIVO_" + row[col2];
					UnityRuntimeServices.Update(iterator, row);
					UnityRuntimeServices.Update(iterator2, col2);
					Nota_TEMP.transform.parent = NOTAS_HERE.transform.parent;
					Nota_js = ((NOTAS_JS)Nota_TEMP.GetComponent("NOTAS_JS"));
					Nota_js.BD_TIPO = 1;
					Nota_js.id_bd = System.Convert.ToInt32(row[col2]);
					UnityRuntimeServices.Update(iterator, row);
					UnityRuntimeServices.Update(iterator2, col2);
				}
				else
				{
					switch (i)
					{
					case 1:
					{
						continue;
					}
					case 2:
					{
						continue;
					}
					}
					if (i == 3)
					{
						Nota_js.BD_titulo = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 4)
					{
						Nota_js.BD_mensaje = (string)row[col2];
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 5)
					{
						Nota_js.BD_icono = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 6)
					{
						Nota_js.BD_hoja = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 7)
					{
						Nota_js.BD_font = System.Convert.ToInt32(row[col2]);
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else if (i == 8)
					{
						Nota_js.ID_COLOR = UnityBuiltins.parseInt(row[col2].ToString());
						UnityRuntimeServices.Update(iterator, row);
						UnityRuntimeServices.Update(iterator2, col2);
					}
					else
					{
						// Columns 9 and 10 (creation date and event) are skipped for archived
						// notes. ID_PUSH at column 14 is stored below but never leads to
						// CREARNOTIFICACION.
						switch (i)
						{
						case 9:
						{
							continue;
						}
						case 10:
						{
							continue;
						}
						}
						if (i == 11)
						{
							// Order is stored relative to INPUT_A.n_archivada. With n_archivada 20
							// and ORDEN 23, orden becomes 3.
							Nota_js.orden = UnityBuiltins.parseInt(row[col2].ToString()) - INPUT_A.n_archivada;
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
						else if (i == 12)
						{
							Nota_js.size = System.Convert.ToSingle(row[col2]);
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
						else if (i == 13)
						{
							Nota_js.BD_alig = System.Convert.ToInt32(row[col2]);
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
						else if (i == 14)
						{
							Nota_js.ID_PUSH = UnityBuiltins.parseInt(row[col2].ToString());
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
						else if (i == 15)
						{
							Nota_js.BD_font_color = UnityBuiltins.parseInt(row[col2].ToString());
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
						else if (i == 16)
						{
							Nota_js.ID_EFECTO = UnityBuiltins.parseInt(row[col2].ToString());
							UnityRuntimeServices.Update(iterator, row);
							UnityRuntimeServices.Update(iterator2, col2);
						}
					}
				}
			}
		}
		LOG_A.analytics("LOG", "ARCHIVO INICIO", "#" + num_arch, 1);
	}

	/// <summary>
	/// Turns flags set by other scripts into work on the main thread. Each of the three flags is
	/// checked every frame, so all three can be handled in the same frame.
	/// </summary>
	public virtual void Update()
	{
		if (cargarchivo == true && !cargadoar)
		{
			cargadoar = true;
			Cargar_archivo_SQL();
		}
		if (crearnota == true)
		{
			crearnota = false;
			Notas_Load_one();
		}
		if (crearfoto == true)
		{
			crearfoto = false;
			Notas_Load_one_foto();
		}
	}

	/// <summary>
	/// Saves NEW_NOTA_JS as a new active row at the top of the order, then gives the note its table
	/// ID. Needs NEW_NOTA and NEW_NOTA_JS set, normally by Notas_Load_one.
	/// </summary>
	public static void guardarnew()
	{
		// Shifting every active row up by one frees ORDEN 1 for the new row, so the rest keep
		// their relative order: orders 1, 2, 3 become 2, 3, 4.
		string query1 = "UPDATE `NOTAS` SET `ORDEN`=ORDEN+1 WHERE `ESTADO`=0";
		// Single quotes in title and message are doubled so they stay inside the SQL string
		// literal. Size uses the invariant culture, so 0.15 is written with a dot under any
		// locale.
		string query2 = "INSERT INTO `NOTAS`(`TIPO`,`ESTADO`,`TITULO`,`MENSAJE`,`ID_IMAN`,`ID_HOJA`,`ID_FUENTE`,`ID_COLOR`,`CREADA`,`EVENTO`,`ORDEN`,`SIZE`,`ALIG`,`ID_PUSH`,`C_FONT`,`EFECTO`) VALUES (0,0,'" + NEW_NOTA_JS.BD_titulo.Replace("'", "''") + "','" + NEW_NOTA_JS.BD_mensaje.Replace("'", "''") + "'," + NEW_NOTA_JS.BD_icono + "," + NEW_NOTA_JS.BD_hoja + "," + NEW_NOTA_JS.BD_font + "," + NEW_NOTA_JS.ID_COLOR + ",strftime('%Y-%m-%d', 'now'),'" + NEW_NOTA_JS.BD_event + "',1," + NEW_NOTA_JS.size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + NEW_NOTA_JS.BD_alig + "," + NEW_NOTA_JS.ID_PUSH + "," + NEW_NOTA_JS.BD_font_color + "," + NEW_NOTA_JS.ID_EFECTO + ");";
		GESTION_JS.cargarbd().ExecuteNonQuery(query1);
		GESTION_JS.cargarbd().ExecuteNonQuery(query2);
		// Reads back the ID of the row now at ORDEN 1, which is the row just inserted, and stores
		// it on the note and in the object's name.
		string query = "SELECT ID FROM NOTAS WHERE ESTADO=0 AND ORDEN=1";
		DataTable result = GESTION_JS.cargarbd().ExecuteQuery(query);
		int rowcount = 0;
		int colcount = 0;
		DataRow row;
		string col2;
		System.Collections.IEnumerator iterator2;
		System.Collections.IEnumerator iterator = UnityRuntimeServices.GetEnumerator(result.Rows);
		while (iterator.MoveNext())
		{
			System.Object col = iterator.Current;
			row = (DataRow)col;
			rowcount++;
			colcount = 0;
			iterator2 = UnityRuntimeServices.GetEnumerator(result.Columns);
			// The query returns only the ID column, so this inner loop runs once per row.
			while (iterator2.MoveNext())
			{
				System.Object col23 = iterator2.Current;
				col2 = (string)col23;
				NEW_NOTA_JS.id_bd = System.Convert.ToInt32(row[col2]);
				UnityRuntimeServices.Update(iterator, row);
				UnityRuntimeServices.Update(iterator2, col2);
				NEW_NOTA.name = "NOTE_" + row[col2];
				UnityRuntimeServices.Update(iterator, row);
				UnityRuntimeServices.Update(iterator2, col2);
				NEW_NOTA_JS.orden = 1;
			}
		}
	}

	/// <summary>
	/// Archives NEW_NOTA_JS. It shifts the archived rows, inserts the note at archived ORDEN 1 with
	/// no event, then stores the new ID and the ARCHIVO_ name on the note.
	/// </summary>
	public static void guardarnew_arch()
	{
		// Passes the note's push id to Panel_evento.borrar_id before the row is written with
		// ID_PUSH -1 and EVENTO 'NULL'. NEW_NOTA_JS.ID_PUSH itself is not changed here.
		Panel_evento.borrar_id = NEW_NOTA_JS.ID_PUSH;
		string query1 = "UPDATE `NOTAS` SET `ORDEN`=ORDEN+1 WHERE `ESTADO`=1";
		string query2 = "INSERT INTO `NOTAS`(`TIPO`,`ESTADO`,`TITULO`,`MENSAJE`,`ID_IMAN`,`ID_HOJA`,`ID_FUENTE`,`ID_COLOR`,`CREADA`,`EVENTO`,`ORDEN`,`SIZE`,`ALIG`,`ID_PUSH`,`C_FONT`,`EFECTO`) VALUES (0,1,'" + NEW_NOTA_JS.BD_titulo.Replace("'", "''") + "','" + NEW_NOTA_JS.BD_mensaje.Replace("'", "''") + "'," + NEW_NOTA_JS.BD_icono + "," + NEW_NOTA_JS.BD_hoja + "," + NEW_NOTA_JS.BD_font + "," + NEW_NOTA_JS.ID_COLOR + ",strftime('%Y-%m-%d', 'now'),'NULL',1," + NEW_NOTA_JS.size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + NEW_NOTA_JS.BD_alig + ",-1," + NEW_NOTA_JS.BD_font_color + "," + NEW_NOTA_JS.ID_EFECTO + ");";
		GESTION_JS.cargarbd().ExecuteNonQuery(query1);
		GESTION_JS.cargarbd().ExecuteNonQuery(query2);
		string query = "SELECT ID FROM NOTAS WHERE ESTADO=1 AND ORDEN=1";
		DataTable result = GESTION_JS.cargarbd().ExecuteQuery(query);
		int rowcount = 0;
		int colcount = 0;
		DataRow row;
		string col2;
		System.Collections.IEnumerator iterator2;
		System.Collections.IEnumerator iterator = UnityRuntimeServices.GetEnumerator(result.Rows);
		while (iterator.MoveNext())
		{
			System.Object col = iterator.Current;
			row = (DataRow)col;
			rowcount++;
			colcount = 0;
			iterator2 = UnityRuntimeServices.GetEnumerator(result.Columns);
			while (iterator2.MoveNext())
			{
				System.Object col23 = iterator2.Current;
				col2 = (string)col23;
				// BD_TIPO 1 and the ARCHIVO_ prefix match what Cargar_archivo_SQL gives archived
				// notes.
				NEW_NOTA_JS.BD_TIPO = 1;
				NEW_NOTA_JS.id_bd = System.Convert.ToInt32(row[col2]);
				UnityRuntimeServices.Update(iterator, row);
				UnityRuntimeServices.Update(iterator2, col2);
				NEW_NOTA.name = "ARCHIVO_" + row[col2];
				UnityRuntimeServices.Update(iterator, row);
				UnityRuntimeServices.Update(iterator2, col2);
			}
		}
	}

	/// <summary>
	/// Inserts an empty active row at ORDEN 1, using temp_icono and temp_color, and gives its ID to
	/// the current NEW_NOTA, NEW_NOTA_JS and INPUT_A.OPEN. The note objects must already exist
	/// before this runs.
	/// </summary>
	public static IEnumerator Notas_Load_one_V3()
	{
		string query1 = "UPDATE `NOTAS` SET `ORDEN`=ORDEN+1 WHERE `ESTADO`=0";
		string query2 = "INSERT INTO `NOTAS`(`TIPO`,`ESTADO`,`TITULO`,`MENSAJE`,`ID_IMAN`,`ID_HOJA`,`ID_FUENTE`,`ID_COLOR`,`CREADA`,`EVENTO`,`ORDEN`,`SIZE`,`ALIG`,`ID_PUSH`,`C_FONT`,`EFECTO`) VALUES (0,0,'',''," + temp_icono + ",1,1," + temp_color + ", strftime('%Y-%m-%d', 'now'),'NULL',1,0.15,0,-1,0,0);";
		GESTION_JS.cargarbd().ExecuteNonQuery(query1);
		GESTION_JS.cargarbd().ExecuteNonQuery(query2);
		string query3 = "SELECT ID FROM NOTAS WHERE ESTADO=0 AND ORDEN=1";
		DataTable result3 = GESTION_JS.cargarbd().ExecuteQuery(query3);
		int rowcount3 = 0;
		int colcount3 = 0;
		System.Collections.IEnumerator iterator3 = UnityRuntimeServices.GetEnumerator(result3.Rows);
		while (iterator3.MoveNext())
		{
			System.Object col = iterator3.Current;
			DataRow row2;
			row2 = (DataRow)col;
			// The new ID is applied only after this 0.02 s wait, so the note keeps its previous
			// id_bd and name for at least that long.
			yield return new UnityEngine.WaitForSeconds(0.02f);
			rowcount3++;
			colcount3 = 0;
			System.Collections.IEnumerator iterator4 = UnityRuntimeServices.GetEnumerator(result3.Columns);
			while (iterator4.MoveNext())
			{
				System.Object current = iterator4.Current;
				string col2;
				col2 = (string)current;
				int i = colcount3;
				if (i == 0)
				{
					NEW_NOTA.name = "NOTE_" + row2[col2];
					UnityRuntimeServices.Update(iterator3, row2);
					UnityRuntimeServices.Update(iterator4, col2);
					NEW_NOTA_JS.BD_TIPO = 0;
					NEW_NOTA_JS.id_bd = System.Convert.ToInt32(row2[col2]);
					UnityRuntimeServices.Update(iterator3, row2);
					UnityRuntimeServices.Update(iterator4, col2);
					// INPUT_A.OPEN receives the new row's ID, the same value given to id_bd.
					INPUT_A.OPEN = System.Convert.ToInt32(row2[col2]);
					UnityRuntimeServices.Update(iterator3, row2);
					UnityRuntimeServices.Update(iterator4, col2);
				}
				colcount3++;
			}
		}
	}

	/// <summary>
	/// Same as Notas_Load_one_V3, except the inserted row has icon 0 and color 0 instead of
	/// temp_icono and temp_color.
	/// </summary>
	public static IEnumerator Notas_Load_one_V4()
	{
		string query1 = "UPDATE `NOTAS` SET `ORDEN`=ORDEN+1 WHERE `ESTADO`=0";
		string query2 = "INSERT INTO `NOTAS`(`TIPO`,`ESTADO`,`TITULO`,`MENSAJE`,`ID_IMAN`,`ID_HOJA`,`ID_FUENTE`,`ID_COLOR`,`CREADA`,`EVENTO`,`ORDEN`,`SIZE`,`ALIG`,`ID_PUSH`,`C_FONT`,`EFECTO`) VALUES (0,0,'','',0,1,1,0, strftime('%Y-%m-%d', 'now'),'NULL',1,0.15,0,-1,0,0);";
		GESTION_JS.cargarbd().ExecuteNonQuery(query1);
		GESTION_JS.cargarbd().ExecuteNonQuery(query2);
		string query3 = "SELECT ID FROM NOTAS WHERE ESTADO=0 AND ORDEN=1";
		DataTable result3 = GESTION_JS.cargarbd().ExecuteQuery(query3);
		int rowcount3 = 0;
		int colcount3 = 0;
		System.Collections.IEnumerator iterator3 = UnityRuntimeServices.GetEnumerator(result3.Rows);
		while (iterator3.MoveNext())
		{
			System.Object col = iterator3.Current;
			DataRow row2;
			row2 = (DataRow)col;
			yield return new UnityEngine.WaitForSeconds(0.02f);
			rowcount3++;
			colcount3 = 0;
			System.Collections.IEnumerator iterator4 = UnityRuntimeServices.GetEnumerator(result3.Columns);
			while (iterator4.MoveNext())
			{
				System.Object current = iterator4.Current;
				string col2;
				col2 = (string)current;
				int i = colcount3;
				if (i == 0)
				{
					NEW_NOTA.name = "NOTE_" + row2[col2];
					UnityRuntimeServices.Update(iterator3, row2);
					UnityRuntimeServices.Update(iterator4, col2);
					NEW_NOTA_JS.BD_TIPO = 0;
					NEW_NOTA_JS.id_bd = System.Convert.ToInt32(row2[col2]);
					UnityRuntimeServices.Update(iterator3, row2);
					UnityRuntimeServices.Update(iterator4, col2);
					INPUT_A.OPEN = System.Convert.ToInt32(row2[col2]);
					UnityRuntimeServices.Update(iterator3, row2);
					UnityRuntimeServices.Update(iterator4, col2);
				}
				colcount3++;
			}
		}
	}

	/// <summary>
	/// Spawns a blank note with default values and a random owned icon and color, and mirrors those
	/// defaults into the INPUT_A.OPEN_* fields. Nothing is written to the table here.
	/// </summary>
	public static void Notas_Load_one()
	{
		bool sipoo = true;
		if (numericos % 2 == 0)
		{
			NEW_NOTA = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(13.8f, -5, 0), Quaternion.identity);
		}
		else
		{
			NEW_NOTA = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(16.2f, -5, 0), Quaternion.identity);
			linea -= 2.75f;
		}
		NEW_NOTA.transform.parent = NOTAS_HERE.transform.parent;
		NEW_NOTA_JS = ((NOTAS_JS)NEW_NOTA.GetComponent("NOTAS_JS"));
		// id_bd -1 and the name NOTE_-1 mark a note that has no table row yet. guardarnew,
		// Notas_Load_one_V3 and Notas_Load_one_V4 replace both with the real ID.
		NEW_NOTA_JS.id_bd = -1;
		NEW_NOTA_JS.size = 0.15f;
		bool buscando = true;
		int cual = default(int);
		NEW_NOTA_JS.BD_fecha = string.Empty + string.Format("{0:yyyy-MM-dd}", DateTime.Now);
		NEW_NOTA_JS.BD_event = "NULL";
		GESTION_JS.POSEERIMAN();
		// Draws icons 1 to 71 (Random.Range's int upper bound is exclusive) until
		// imanes_constructor.POSEER[icon - 1] is true. For example, a draw of 5 is kept only if
		// POSEER[4] is true. GESTION_JS.POSEERIMAN is called just before the search.
		while (buscando == true)
		{
			cual = UnityEngine.Random.Range(1, 72);
			if (imanes_constructor.POSEER[cual - 1] == sipoo)
			{
				buscando = false;
				temp_icono = cual;
			}
		}
		// Random.Range(1, 24) gives positions 1 to 23. Position 4, for example, gives ID_COLOR 22.
		temp_color = ordencolor[UnityEngine.Random.Range(1, 24)];
		NEW_NOTA_JS.BD_icono = temp_icono;
		NEW_NOTA_JS.ID_COLOR = temp_color;
		NEW_NOTA_JS.ID_EFECTO = 0;
		NEW_NOTA_JS.BD_NEW = true;
		NEW_NOTA_JS.BD_hoja = 1;
		NEW_NOTA_JS.orden = 1;
		NEW_NOTA_JS.BD_font = 1;
		NEW_NOTA_JS.BD_TIPO = 0;
		NEW_NOTA_JS.BD_titulo = string.Empty;
		NEW_NOTA_JS.BD_mensaje = string.Empty;
		NEW_NOTA.name = "NOTE_-1";
		NEW_NOTA_JS.BD_alig = 0;
		NEW_NOTA_JS.ID_PUSH = -1;
		// The INPUT_A.OPEN_* fields receive the same defaults, except OPEN_alig, which is set to 1
		// while BD_alig is 0.
		INPUT_A.OPEN_icono = NEW_NOTA_JS.BD_icono;
		INPUT_A.OPEN_hoja = NEW_NOTA_JS.BD_hoja;
		INPUT_A.OPEN_alig = 1;
		INPUT_A.OPEN_fecha = DateTime.Now.ToString("yyyy-MM-dd");
		INPUT_A.OPEN_color = NEW_NOTA_JS.ID_COLOR;
		INPUT_A.OPEN_efecto = NEW_NOTA_JS.ID_EFECTO;
		INPUT_A.OPEN_font = NEW_NOTA_JS.BD_font;
		INPUT_A.OPEN_titulo = string.Empty;
		INPUT_A.OPEN_mensaje = string.Empty;
		INPUT_A.OPEN_event = "NULL";
		INPUT_A.OPEN_ID_PUSH_REAL = -1;
		INPUT_A.OPEN_ID_PUSH = -1;
		// Incremented last, so the next call places its note in the other column.
		numericos++;
	}

	/// <summary>
	/// Same as Notas_Load_one but with icon 0, sheet 0 and no icon search, so it never reads
	/// POSEER.
	/// </summary>
	public static void Notas_Load_one_foto()
	{
		if (numericos % 2 == 0)
		{
			NEW_NOTA = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(13.8f, -5, 0), Quaternion.identity);
		}
		else
		{
			NEW_NOTA = (GameObject)UnityEngine.Object.Instantiate(Nota, new Vector3(16.2f, -5, 0), Quaternion.identity);
			linea -= 2.75f;
		}
		NEW_NOTA.transform.parent = NOTAS_HERE.transform.parent;
		NEW_NOTA_JS = ((NOTAS_JS)NEW_NOTA.GetComponent("NOTAS_JS"));
		NEW_NOTA_JS.id_bd = -1;
		NEW_NOTA_JS.size = 0.15f;
		NEW_NOTA_JS.BD_fecha = string.Empty + string.Format("{0:yyyy-MM-dd}", DateTime.Now);
		NEW_NOTA_JS.BD_event = "NULL";
		temp_color = ordencolor[UnityEngine.Random.Range(1, 24)];
		NEW_NOTA_JS.BD_icono = 0;
		NEW_NOTA_JS.ID_COLOR = temp_color;
		NEW_NOTA_JS.ID_EFECTO = 0;
		NEW_NOTA_JS.BD_NEW = true;
		NEW_NOTA_JS.BD_hoja = 0;
		NEW_NOTA_JS.orden = 1;
		NEW_NOTA_JS.BD_font = 1;
		NEW_NOTA_JS.BD_TIPO = 0;
		NEW_NOTA_JS.BD_titulo = string.Empty;
		NEW_NOTA_JS.BD_mensaje = string.Empty;
		NEW_NOTA.name = "NOTE_-1";
		NEW_NOTA_JS.BD_alig = 0;
		NEW_NOTA_JS.ID_PUSH = -1;
		INPUT_A.OPEN_icono = NEW_NOTA_JS.BD_icono;
		INPUT_A.OPEN_hoja = NEW_NOTA_JS.BD_hoja;
		INPUT_A.OPEN_alig = 1;
		INPUT_A.OPEN_fecha = DateTime.Now.ToString("yyyy-MM-dd");
		INPUT_A.OPEN_color = NEW_NOTA_JS.ID_COLOR;
		INPUT_A.OPEN_efecto = NEW_NOTA_JS.ID_EFECTO;
		INPUT_A.OPEN_font = NEW_NOTA_JS.BD_font;
		INPUT_A.OPEN_titulo = string.Empty;
		INPUT_A.OPEN_mensaje = string.Empty;
		INPUT_A.OPEN_event = "NULL";
		INPUT_A.OPEN_ID_PUSH_REAL = -1;
		INPUT_A.OPEN_ID_PUSH = -1;
		numericos++;
	}

	public virtual void Main()
	{
	}
}
