/*
 * Drives a settings and backup menu: it mirrors settings held in VAR_STATIC into checkbox sprites,
 * slides between three pages, and runs a cloud upload and restore through the BACKUP component on
 * the same GameObject. Update polls static flags (REVOKE, CARGANDOMENU, FRIGE) and the VAR_STATIC
 * settings every frame, and starts a coroutine or a cambiar* method whenever one differs from the
 * copy this instance last saw. An upload goes MOSTRARPANEL → SUBIRDATA → DATANOTES, then notes and
 * photos. A restore goes MOSTRARPANEL → BAJARDATA, which fills PlayerPrefs keys named TEMP_* and
 * NOTAS_*; REIMPORT_DATA and REIMPORT_NOTAS then copy those keys into the live preferences and the
 * database before the app quits.
 */
using UnityEngine;

[System.Serializable]
public class MENU_JS : MonoBehaviour
{

  public SpriteRenderer GO_OKSAVE;
  public GameObject GO_SONIDO;
  public GameObject GO_IDIOMA;
  public GameObject GO_TECLADO;
  public GameObject GO_RANDOM;
  public GameObject GO_RENDIMIENTO;
  public int IDIOMA;
  public int FONT;
  public int SOUND;
  public int RENDIMIENTO;
  public int RANDOM;
  /// <summary>
  /// Page index requested from other code. Update folds it into 0..2 and slides to that page when
  /// it differs from SHOW_FRIGE.
  /// </summary>
  [System.NonSerialized]
    public static int FRIGE;
  /// <summary>
  /// Index of the page currently on screen; Update sets it after starting each slide.
  /// </summary>
  public int SHOW_FRIGE;
  /// <summary>
  /// Indexed by the folded FRIGE value, so it needs at least three entries.
  /// </summary>
  public GameObject[] GO_PAG;
  /// <summary>
  /// Entry 6 is the progress panel used during upload and restore, and entry 0 is the panel shown
  /// after a restore ends without quitting; the other entries are selected by CARGANDOMENU.
  /// </summary>
  public GameObject[] GO_PANEL;
  /// <summary>
  /// Entry 0 is toggled by CARGARTEXTOS case 1 and entry 1 by case 4; both are hidden when REVOKE
  /// is consumed.
  /// </summary>
  public GameObject[] GO_REVOKE;
  /// <summary>
  /// Panel requested from other code; Update compares it with CARGANDOMENU_old to decide when to
  /// call MOSTRARPANEL.
  /// </summary>
  [System.NonSerialized]
    public static int CARGANDOMENU;
  public int CARGANDOMENU_old;
  public CatlikeCoding.TextBox.TextBox TB_SONIDO;
  public CatlikeCoding.TextBox.TextBox TB_MODO;
  private BACKUP DRIVE;
  /// <summary>
  /// Upload payload with 21 slots, filled in a fixed order by SUBIRDATA. REIMPORT_DATA reads the
  /// same values back from TEMP_(slot+2): for example, slot 1 (language) comes back as TEMP_3 and
  /// slot 20 as TEMP_22.
  /// </summary>
  private string[] data = new string[21];
  public CatlikeCoding.TextBox.TextBox[] TB_BACKUP; 
  /// <summary>
  /// True only while CHANGE_FRIGE is animating.
  /// </summary>
  [System.NonSerialized]
    public static bool BLOCK_MENU;
  /// <summary>
  /// One row per note and 16 columns, rebuilt by DATANOTES from a row count taken just before it is
  /// filled.
  /// </summary>
  public string[,] NOTE;
  [System.NonSerialized]
    public static bool REVOKE;
  /// <summary>
  /// True while MOSTRARPANEL waits on Drive initialisation and on the upload or restore that
  /// follows.
  /// </summary>
  [System.NonSerialized]
    public static bool ENPROCESO;
  public WIDGET_JS WIDGET;

  /// <summary>
  /// Copies each VAR_STATIC setting into this instance so Update starts with no differences. Each
  /// cambiar* call is then made with false so the sprites match without saving. Note that cambiarF
  /// still writes the RANDOM preference and may call NEXT_FRIGO even with false.
  /// </summary>
  public virtual void  Start (){
		DRIVE  = GetComponent<BACKUP>();
		IDIOMA  =  VAR_STATIC.IDIOMA;
		FONT  =  VAR_STATIC.FONT;
		RANDOM  =  VAR_STATIC.RANDOM;
		SOUND  =  VAR_STATIC.SOUND;
		RENDIMIENTO  =  VAR_STATIC.RENDIMIENTO;
		cambiarS(false);
		cambiarR(false);
		cambiarF(false);
		cambiarI(false);
		cargartextos();
		WIDGET  = GameObject.Find("WIDGET").GetComponent<WIDGET_JS>();
  }

  /// <summary>
  /// Called again by Update whenever the language changes, so these two labels follow the selected
  /// language.
  /// </summary>
  public virtual void  cargartextos (){
		TB_SONIDO.newtextwithstyle(( string.Empty + GESTION_JS.IDIOM[56]),COLOR_ARRAY.SELECTFONTAPP(0));
		TB_MODO.newtextwithstyle(( string.Empty + GESTION_JS.IDIOM[58]),COLOR_ARRAY.SELECTFONTAPP(0));
  }

  /// <summary>
  /// localPosition returns a copy of the struct, so the vector is changed and then assigned back;
  /// PONERY works the same way.
  /// </summary>
  private static void  PONERX ( Transform t  ,  float x  ){
		Vector3  pos  =  t.localPosition;
		pos.x  =  x;
		t.localPosition  =  pos;
  }

  private static void  PONERY ( Transform t  ,  float y  ){
		Vector3  pos  =  t.localPosition;
		pos.y  =  y;
		t.localPosition  =  pos;
  }

  /// <summary>
  /// Slides page FRIGE2 in from x = 5 while page FRIGE1 sinks to y = -5 and is then deactivated.
  /// Each step lerps from the current position by a growing fraction, which gives an eased motion
  /// that does not reach the target. That is why the final positions are set after the loop.
  /// </summary>
  public virtual System.Collections.IEnumerator  CHANGE_FRIGE ( int FRIGE1  ,  int FRIGE2  ){
    BLOCK_MENU = true;
		Debug.Log(( ( "poner" + FRIGE1 ) + " y quitar" + FRIGE2));
		GO_PAG[FRIGE2].SetActive(true);
		PONERY(GO_PAG[FRIGE2].transform  ,  0);
		PONERX(GO_PAG[FRIGE2].transform  ,  5);
		float  m  = 0;
		// m climbs by 0.012 until it reaches 0.3, which is about 25 steps. Each step waits at
		// least 0.01 s, so the slide takes roughly a quarter second or longer at low frame rates.
		// On the first step m is 0, so nothing moves.
		while(( m  <  0.3f  ))
		{
			PONERY(GO_PAG[FRIGE2].transform  ,  0);
			yield return new WaitForSeconds(0.01f);
			PONERX(GO_PAG[FRIGE2].transform  ,  Mathf.Lerp(GO_PAG[FRIGE2].transform.localPosition.x  ,  0  ,  m));
			PONERY(GO_PAG[FRIGE1].transform  ,  Mathf.Lerp(GO_PAG[FRIGE1].transform.localPosition.y  ,  -5  ,  m));
			m  =  ( m  +  0.012f );
		}
		PONERY(GO_PAG[FRIGE2].transform  ,  0);
		PONERX(GO_PAG[FRIGE2].transform  ,  0);
		PONERY(GO_PAG[FRIGE1].transform  ,  -5);
		GO_PAG[FRIGE1].SetActive(false);
    BLOCK_MENU = false;
  }

  /// <summary>
  /// The screen is kept awake until the last photo has been sent. The text payload goes first, then
  /// the note table that DATANOTES builds, then one photo per note whose ID_HOJA is 0.
  /// </summary>
  public virtual System.Collections.IEnumerator  SUBIRDATA (){
		Screen.sleepTimeout  =  SleepTimeout.NeverSleep;
		data[0]  =  VAR_STATIC.MEMOCOIN.ToString();
		data[1]  =  VAR_STATIC.IDIOMA.ToString();
		GESTION_JS.CARGARINDICESCUSTOM();
		data[2]  =  GESTION_JS.INDICECUSTOM[0];
		data[3]  =  GESTION_JS.INDICECUSTOM[1];
		data[4]  =  GESTION_JS.INDICECUSTOM[2];
		data[5]  =  GESTION_JS.INDICECUSTOM[3];
		data[6]  =  GESTION_JS.INDICECUSTOM[4];
		data[7]  =  GESTION_JS.INDICECUSTOM[5];
		data[8]  =  GESTION_JS.INDICECUSTOM[6];
		data[9]  =  GESTION_JS.INDICECUSTOM[7];
		// Each POSSER string packs one level's KEY_level_i flags. The order of these five calls
		// matches the IMPORT_POSSER calls in REIMPORT_DATA.
		data[10]  =  POSSER(256  ,  1);
		data[11]  =  POSSER(64  ,  3);
		data[12]  =  POSSER(32  ,  4);
		data[13]  =  POSSER(32  ,  5);
		data[14]  =  POSSER(32  ,  2);
		data[15]  = ( string.Empty + PlayerPrefs.GetInt("FRIGO"));
		data[16]  = ( string.Empty + PlayerPrefs.GetString("CODEREF"));
		data[17]  = ( string.Empty + PlayerPrefs.GetInt("REF_COBRO"));
		data[18]  = ( string.Empty + PlayerPrefs.GetInt("OLDTUSREFERIDOS"));
		data[19]  = ( string.Empty + PlayerPrefs.GetInt("TUSREFERIDOS"));
		data[20]  = ( string.Empty + PlayerPrefs.GetInt("KEY_6_5"));
		Debug.Log("Conectando enviandodata");
		yield return StartCoroutine(DRIVE.UploadText(data));
		Debug.Log("FIN Conectando enviandodata");
		yield return StartCoroutine(DATANOTES());
		yield return StartCoroutine(DRIVE.Uploadnotes(NOTE));
		// This count loop assigns NOTE again, with an array sized by the filtered count, after
		// NOTE has already been uploaded; only notas is used from here on.
		string  query2  = "SELECT COUNT(ID) FROM NOTAS WHERE ID_HOJA=0";
		DataTable  result2  =  GESTION_JS.cargarbd().ExecuteQuery(query2);
		int  notas = default(int);
		foreach(object  valuex in result2.Rows)
		{
			DataRow  row  =  ((DataRow)valuex);
			foreach(object  valuex_0 in result2.Columns)
			{
				string  col  =  ((string)valuex_0);
				NOTE  =  new string[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(row[col]),16];
				notas  =  Boo.Lang.Runtime.RuntimeServices.UnboxInt32(row[col]);
			}
		}
		string  query  =  "SELECT ID FROM NOTAS WHERE ID_HOJA=0";
		DataTable  result  =  GESTION_JS.cargarbd().ExecuteQuery(query);
		int  nota = default(int);
		// nota counts only for the "n/total" progress text. The photo id passed to UploadFOTO
		// comes from the row itself.
		foreach(object  valuex in result.Rows)
		{
			DataRow  row  =  ((DataRow)valuex);
			foreach(object  valuex_0 in result.Columns)
			{
				string  col  =  ((string)valuex_0);
				nota++;
				TB_BACKUP[4].newtextwithstyle(( ( ( ( GESTION_JS.IDIOM[141] + " " ) + nota ) + "/" ) + notas),COLOR_ARRAY.SELECTFONTAPP(0));
				yield return StartCoroutine(DRIVE.UploadFOTO(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(row[col])));
			}
		}
		Screen.sleepTimeout  =  SleepTimeout.SystemSetting;
  }

  /// <summary>
  /// Sizes NOTE from COUNT(ID) and then copies every column of every row into it. For example, 3
  /// notes give a 3×16 array filled row by row, with a 0.2 s pause per row for the progress label.
  /// When the count is 0, NOTE is a 0×16 array and the copy loop is skipped.
  /// </summary>
  public virtual System.Collections.IEnumerator  DATANOTES (){
		string  query  =  "SELECT COUNT(ID) FROM NOTAS";
		DataTable  result  =  GESTION_JS.cargarbd().ExecuteQuery(query);
		int  notas = default(int);
		foreach(object  valuex in result.Rows)
		{
			DataRow  row  =  ((DataRow)valuex);
			foreach(object  valuex_0 in result.Columns)
			{
				string  col  =  ((string)valuex_0);
				NOTE  =  new string[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(row[col]),16];
				notas  =  Boo.Lang.Runtime.RuntimeServices.UnboxInt32(row[col]);
			}
		}
		yield return new WaitForSeconds(0.5f);
		if (( notas  >  0 ))
		{
			string  query3  = "SELECT * FROM NOTAS";
			DataTable  result3  =  GESTION_JS.cargarbd().ExecuteQuery(query3);
			int  rowcount3  = 0;
			int  colcount3  = 0;
			foreach(object  valuex in result3.Rows)
			{
				DataRow  row2  =  ((DataRow)valuex);
				yield return new WaitForSeconds(0.2f);
				colcount3 = 0;
				foreach(object  valuex_0 in result3.Columns)
				{
					string  col2  =  ((string)valuex_0);
					// Columns past the sixteenth are skipped so the fixed-width NOTE row never
					// overflows.
					if (( colcount3  <  16 ))
					{
						TB_BACKUP[4].newtextwithstyle(( ( ( ( GESTION_JS.IDIOM[127] + " " ) + ( rowcount3  +  1 ) ) + "/" ) + notas),COLOR_ARRAY.SELECTFONTAPP(0));
						NOTE[rowcount3  ,  colcount3]  = ( string.Empty + row2[col2]);
						colcount3++;   
					}
				}
				rowcount3++;
			}
		}
  }

  /// <summary>
  /// Builds one "0:"/"1:" token for each index from 0 to ciclos-1, and only a stored value of
  /// exactly 1 counts as 1. For example, ciclos 3 with KEY_2_0=1, KEY_2_1 missing and KEY_2_2=5
  /// gives "1:0:0:". The trailing colon leaves an empty last piece when IMPORT_POSSER splits it.
  /// </summary>
  public virtual string  POSSER ( int ciclos  ,  int nivel  ){
		string  cadena  = string.Empty;  
		for(int i  = 0; i  <  ciclos; i++)
		{
			if (PlayerPrefs.HasKey(( ( ( "KEY_" + nivel ) + "_" ) + i) ))
			{
				if (PlayerPrefs.GetInt(( ( ( "KEY_" + nivel ) + "_" ) + i )) == 1 ) cadena  = ( cadena  +  "1:") ; else cadena  = ( cadena  +  "0:") ;  
			}
			else 
			{
				cadena  = ( cadena  +  "0:") ;  
			} 
		}
		return  cadena ;
  }

  /// <summary>
  /// Fills the labels for the panel about to be shown. Values 6 and 7 are not panels: they set the
  /// progress label before an upload and before a restore.
  /// </summary>
  public virtual void  CARGARTEXTOS ( int mostrar  ){
		Debug.Log(( "CARGARTEXTOS " + mostrar) );
		switch ( mostrar )
		{
		case 1: 
				TB_BACKUP[0].newtextwithstyle(GESTION_JS.IDIOM[114],COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[3].newtextwithstyle(GESTION_JS.IDIOM[115],COLOR_ARRAY.SELECTFONTAPP(3));
				TB_BACKUP[18].newtextwithstyle(GESTION_JS.IDIOM[116],COLOR_ARRAY.SELECTFONTAPP(5));
				if (PlayerPrefs.GetString("BACKUP_CUENTA") != string.Empty)
				{
					GO_REVOKE[0].SetActive(true);
					TB_BACKUP[1].newtextwithstyle(( PlayerPrefs.GetString("BACKUP_FECHA") + string.Empty),COLOR_ARRAY.SELECTFONTAPP(0));
					TB_BACKUP[2].newtextwithstyle(( PlayerPrefs.GetString("BACKUP_CUENTA") + string.Empty), COLOR_ARRAY.SELECTFONTAPP(0));
				}
				else{
					GO_REVOKE[0].SetActive(false);
				}
		break;
		case 6: 
			TB_BACKUP[4].newtextwithstyle(GESTION_JS.IDIOM[124],COLOR_ARRAY.SELECTFONTAPP(0));
		break;
		case 7: 
			TB_BACKUP[4].newtextwithstyle(GESTION_JS.IDIOM[125],COLOR_ARRAY.SELECTFONTAPP(0));
		break;
		case 2: 
			TB_BACKUP[16].newtextwithstyle(GESTION_JS.IDIOM[137],COLOR_ARRAY.SELECTFONTAPP(0));
			TB_BACKUP[17].newtextwithstyle(GESTION_JS.IDIOM[115],COLOR_ARRAY.SELECTFONTAPP(3));
		break;
		// Case 3 runs after an upload attempt. With no linked account it switches the button
		// sprite, revokes the link, clears the four detail labels and shows the not-linked
		// message. Otherwise it shows the account and the backup date.
		case 3: 
			Debug.Log(("   CUENTA\t"+ PlayerPrefs.GetString("BACKUP_CUENTA")));
			if (PlayerPrefs.GetString("BACKUP_CUENTA") == string.Empty)
			{
				GO_OKSAVE.sprite = ATLAS.SPRITE(10,"a_desvincular");
				StartCoroutine(DRIVE.Revoke());
				TB_BACKUP[5].newtextwithstyle(string.Empty,COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[6].newtextwithstyle(string.Empty,COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[7].newtextwithstyle(string.Empty,COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[8].newtextwithstyle(string.Empty,COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[9].newtextwithstyle(GESTION_JS.IDIOM[135],COLOR_ARRAY.SELECTFONTAPP(0));
			}
			else
			{
				GO_OKSAVE.sprite = ATLAS.SPRITE(2, "a_guardar");
				TB_BACKUP[5].newtextwithstyle(GESTION_JS.IDIOM[117],COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[6].newtextwithstyle(PlayerPrefs.GetString("BACKUP_CUENTA"),COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[7].newtextwithstyle(GESTION_JS.IDIOM[118],COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[8].newtextwithstyle(PlayerPrefs.GetString("BACKUP_FECHA"),COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[9].newtextwithstyle(GESTION_JS.IDIOM[119],COLOR_ARRAY.SELECTFONTAPP(0));
			}
		break;
		case 4: 
			TB_BACKUP[10].newtextwithstyle(GESTION_JS.IDIOM[120],COLOR_ARRAY.SELECTFONTAPP(0));
			TB_BACKUP[11].newtextwithstyle(GESTION_JS.IDIOM[121],COLOR_ARRAY.SELECTFONTAPP(3));
			TB_BACKUP[19].newtextwithstyle(GESTION_JS.IDIOM[136],COLOR_ARRAY.SELECTFONTAPP(5));
			if (PlayerPrefs.GetString("BACKUP_CUENTA") != string.Empty)
			{
				GO_REVOKE[1].SetActive(true);
				TB_BACKUP[14].newtextwithstyle(( PlayerPrefs.GetString("BACKUP_FECHA") + string.Empty),COLOR_ARRAY.SELECTFONTAPP(0));
				TB_BACKUP[15].newtextwithstyle(( PlayerPrefs.GetString("BACKUP_CUENTA") + string.Empty),COLOR_ARRAY.SELECTFONTAPP(0));
			}
			else{
				GO_REVOKE[1].SetActive(false);
			}
		break;
		case 5: 
			TB_BACKUP[12].newtextwithstyle(GESTION_JS.IDIOM[122],COLOR_ARRAY.SELECTFONTAPP(0));
			TB_BACKUP[13].newtextwithstyle(GESTION_JS.IDIOM[123],COLOR_ARRAY.SELECTFONTAPP(3));
		break;
		}
  }

  /// <summary>
  /// Value 3 runs an upload and value 6 a restore, both behind progress panel 6. Any other value
  /// just swaps panels.
  /// </summary>
  public virtual System.Collections.IEnumerator  MOSTRARPANEL ( int mostrar  ,  int ocultar  ){
		if (( mostrar  ==  3 ))
		{
			CARGARTEXTOS(6);
			GO_PANEL[6].SetActive(true);
			GO_PANEL[ocultar].SetActive(false);	
			ENPROCESO = true;
			// BACKUP_CUENTA is read only after InitGoogleDrive finishes, so the upload depends on
			// the state it leaves.
			yield return StartCoroutine(DRIVE.InitGoogleDrive());
			if (PlayerPrefs.GetString("BACKUP_CUENTA") != string.Empty) yield return StartCoroutine(SUBIRDATA());
			CARGARTEXTOS(mostrar);
			ENPROCESO = false;
			GO_PANEL[mostrar].SetActive(true);	
			GO_PANEL[6].SetActive(false); 
		}
		else if (mostrar == 6)
		{
			CARGARTEXTOS(7);
			GO_PANEL[6].SetActive(true);
			GO_PANEL[ocultar].SetActive(false);	
			ENPROCESO = true;		
			yield return StartCoroutine(DRIVE.InitGoogleDrive());
			// On success BAJARDATA either quits the app or returns to panel 0 itself, so this
			// branch does not show GO_PANEL[mostrar].
			if (PlayerPrefs.GetString("BACKUP_CUENTA") != string.Empty) yield return StartCoroutine(BAJARDATA());
			else {
				StartCoroutine(DRIVE.Revoke());
				TB_BACKUP[4].newtextwithstyle(GESTION_JS.IDIOM[135], COLOR_ARRAY.SELECTFONTAPP(0));
				yield return new WaitForSeconds(2);
				// Update has already set CARGANDOMENU_old to 6, and this overwrites it. With 0
				// against 5, the next Update calls MOSTRARPANEL(0, 5), and the plain branch then
				// hides panel 6, shows panel 0 and hides panel 5.
				CARGANDOMENU = 0;
				CARGANDOMENU_old = 5;
				GO_PANEL[6].SetActive(false);
				GO_PANEL[0].SetActive(true);
			}
			ENPROCESO = false;
		}   		
		else
		{		
			// Panel 6 is hidden first so no progress panel is left over when the user switches
			// between ordinary panels.
			GO_PANEL[6].SetActive(false);
			CARGARTEXTOS(mostrar);
			GO_PANEL[mostrar].SetActive(true);	
			GO_PANEL[ocultar].SetActive(false);	
		}
  }

  /// <summary>
  /// Imports the backed-up text and notes into PlayerPrefs, then branches on NOFILE. A missing key
  /// counts as 1, so any nonzero value or an absent key leads to the full reimport and
  /// Application.Quit. A value of 0 shows a message naming the account and returns to panel 0 after
  /// 3 seconds.
  /// </summary>
  public virtual System.Collections.IEnumerator  BAJARDATA (){
		Screen.sleepTimeout  =  SleepTimeout.NeverSleep;
		Debug.Log("Conectando archivo");
		yield return StartCoroutine(DRIVE.ImportText());			
		Debug.Log("FIN Conectando archivo");
		Debug.Log("Conectando nota");
		yield return StartCoroutine(DRIVE.ImportNOTAS());    
		Debug.Log("FIN Conectando nota");
		if (PlayerPrefs.GetInt("NOFILE", 1) != 0){ 
			Debug.Log("REIMPORT_DATA");			
			yield return StartCoroutine(REIMPORT_DATA());
			Debug.Log("FIN REIMPORT_DATA");
			Debug.Log("REIMPORT_NOTAS");
			yield return StartCoroutine(REIMPORT_NOTAS());
			Debug.Log("FIN REIMPORT_NOTAS");
			Debug.Log("Application.Quit()");
	     	Application.Quit();
	    }
	    else
	    {
	    	TB_BACKUP[4].newtextwithstyle((GESTION_JS.IDIOM[138] + " " + PlayerPrefs.GetString("BACKUP_CUENTA")), COLOR_ARRAY.SELECTFONTAPP(0));
	    	yield return new WaitForSeconds(3);
	    	// Same 0 / 5 pair as in MOSTRARPANEL, so the next Update routes back to panel 0
	    	// through the plain branch.
	    	CARGANDOMENU = 0;
	    	CARGANDOMENU_old = 5;
			GO_PANEL[6].SetActive(false);
			GO_PANEL[0].SetActive(true);
	    }
    	Screen.sleepTimeout  =  SleepTimeout.SystemSetting;
  }

  /// <summary>
  /// Lets a value into the SQL text only if it parses as an invariant-culture number; anything else
  /// becomes the literal NULL. For example, "12" and "1.5" pass unchanged, while "", "abc" and
  /// "1,5" all give NULL.
  /// </summary>
  private static string  SQLNUM ( string valor  ){
		double  n;
		if (double.TryParse(valor, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n)) return valor;
		return "NULL";
  }

  /// <summary>
  /// Doubles single quotes so the value stays inside its quoted SQL literal: for example, it's
  /// becomes it''s. A null value becomes an empty string.
  /// </summary>
  private static string  SQLTXT ( string valor  ){
		return ( valor == null ) ? string.Empty : valor.Replace("'", "''");
  }

  /// <summary>
  /// Removes the widget of every note whose ESTADO is 0, empties NOTAS, and rebuilds it from the
  /// keys NOTAS_n_0 to NOTAS_n_15, which are deleted once their row is inserted. tempnumnota is
  /// read again on every pass of the loop.
  /// </summary>
  public virtual System.Collections.IEnumerator  REIMPORT_NOTAS (){
		string  query  =  "SELECT ID FROM NOTAS WHERE ESTADO=0";
		DataTable  result  =  GESTION_JS.cargarbd().ExecuteQuery(query);
		int  id = default(int);
		foreach(object  valuex in result.Rows)
		{
			DataRow  row  =  ((DataRow)valuex);
			foreach(object  valuex_0 in result.Columns)
			{
				string  col  =  ((string)valuex_0);
				id = UnityScript.Lang.UnityBuiltins.parseInt(((object)( row[col] )).ToString());
				WIDGET.Borrar(id);
			}
		}
		GESTION_JS.cargarbd().ExecuteNonQuery("DELETE FROM NOTAS" );
		int  nota  = 0;
		while(( nota  <  PlayerPrefs.GetInt("tempnumnota") ))
		{
		// Columns 0, 1, 2, 5, 6, 7, 11, 12, 13 and 15 go through SQLNUM, and 3, 4, 8, 9, 10 and 14
		// go through SQLTXT inside quotes. The last value is always 0, so every restored row gets
		// 0 in the column after the sixteen copied ones.
		GESTION_JS.cargarbd().ExecuteNonQuery(( "INSERT INTO NOTAS VALUES (" + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_0"))) + "," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_1"))) + "," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_2"))) + ",'" + SQLTXT(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_3"))) + "','" + SQLTXT(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_4"))) + "'," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_5"))) + "," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_6"))) + "," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_7"))) + ",'" + SQLTXT(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_8"))) + "','" + SQLTXT(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_9"))) + "','" + SQLTXT(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_10"))) + "'," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_11"))) + "," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_12"))) + "," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_13"))) + ",'" + SQLTXT(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_14"))) + "'," + SQLNUM(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_15"))) + ",0);"));
		yield return new WaitForSeconds(0.5f);
		TB_BACKUP[4].newtextwithstyle(( ( ( GESTION_JS.IDIOM[126] + " " ) + ( nota  +  1 ) ) + "/" + PlayerPrefs.GetInt("tempnumnota")),COLOR_ARRAY.SELECTFONTAPP(0));
		// A value of "0" in column 6 means the note's photo is fetched from Drive by the id in
		// column 0. A value of "0" in column 2 means a widget is rebuilt from the columns listed
		// in the capturar_W call.
		if (PlayerPrefs.GetString(( ( "NOTAS_" + nota )  +  "_6")) == "0") {
			TB_BACKUP[4].newtextwithstyle(( ( ( ( ( GESTION_JS.IDIOM[126] + " " ) + ( nota  +  1 ) ) + "/" + PlayerPrefs.GetInt("tempnumnota") ) + " " ) + GESTION_JS.IDIOM[146] ),COLOR_ARRAY.SELECTFONTAPP(0));
			yield return StartCoroutine(DRIVE.IMPORTFOTO(UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_0") ) ) ));
		}
		if (PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_2")) == "0") WIDGET.capturar_W(UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_0"))),PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_3")),PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_4")),UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_6"))),UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_5"))),UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_8"))),UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_7"))),UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_15"))),UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString(( ( "NOTAS_" + nota ) + "_13"))));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_0"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_1"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_2"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_3"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_4"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_5"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_6"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_7"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_8"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_9"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_10"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_11"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_12"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_13"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_14"));
		PlayerPrefs.DeleteKey(( ( "NOTAS_" + nota ) + "_15"));
		nota++;
	}
	// This text is replaced in the same frame by the first countdown line, so it is never actually
	// seen.
	TB_BACKUP[4].newtextwithstyle((GESTION_JS.IDIOM[132] ),COLOR_ARRAY.SELECTFONTAPP(0));
	// The countdown runs from 5 to 0 at one-second steps and takes no other action; BAJARDATA
	// calls Application.Quit once this method returns.
	TB_BACKUP[4].newtextwithstyle(( GESTION_JS.IDIOM[133] + " 5 " + GESTION_JS.IDIOM[134] ),COLOR_ARRAY.SELECTFONTAPP(0));
	yield return new WaitForSeconds(1);
	TB_BACKUP[4].newtextwithstyle(( GESTION_JS.IDIOM[133] + " 4 " + GESTION_JS.IDIOM[134] ),COLOR_ARRAY.SELECTFONTAPP(0));
	yield return new WaitForSeconds(1);
	TB_BACKUP[4].newtextwithstyle(( GESTION_JS.IDIOM[133] + " 3 " + GESTION_JS.IDIOM[134] ),COLOR_ARRAY.SELECTFONTAPP(0));
	yield return new WaitForSeconds(1);
	TB_BACKUP[4].newtextwithstyle(( GESTION_JS.IDIOM[133] + " 2 " + GESTION_JS.IDIOM[134] ),COLOR_ARRAY.SELECTFONTAPP(0));
	yield return new WaitForSeconds(1);
	TB_BACKUP[4].newtextwithstyle(( GESTION_JS.IDIOM[133] + " 1 " + GESTION_JS.IDIOM[134] ),COLOR_ARRAY.SELECTFONTAPP(0));
	yield return new WaitForSeconds(1);
	TB_BACKUP[4].newtextwithstyle(( GESTION_JS.IDIOM[133] + " 0 " + GESTION_JS.IDIOM[134] ),COLOR_ARRAY.SELECTFONTAPP(0));
  }

  /// <summary>
  /// Copies the downloaded TEMP_* values into the live preferences and tables. TEMP_0 holds the
  /// backup date; TEMP_4 .. TEMP_11 hold custom designs 0..7.
  /// </summary>
  public virtual System.Collections.IEnumerator  REIMPORT_DATA (){
		// TEMP_2 holds what SUBIRDATA sent in slot 0, and it is written here to KEY_6_1.
		PlayerPrefs.SetInt("KEY_6_1",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_2")));
		PlayerPrefs.SetInt("IDIOMA",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_3")));
		// The language is saved through the same guardarcambiosmenu code, 7, that cambiarI uses.
		StartCoroutine(GESTION_JS.guardarcambiosmenu(PlayerPrefs.GetInt("IDIOMA"), 7));
		PlayerPrefs.SetInt("FRIGO",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_17")));
		PlayerPrefs.SetString("CODEREF",PlayerPrefs.GetString("TEMP_18"));
		PlayerPrefs.SetInt("REF_COBRO",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_19")));
		PlayerPrefs.SetInt("OLDTUSREFERIDOS",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_20")));
		PlayerPrefs.SetInt("TUSREFERIDOS",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_21")));
		// If TEMP_22 is absent, KEY_6_5 keeps its current value and only a log line is written.
		if(PlayerPrefs.HasKey("TEMP_22")){
			PlayerPrefs.SetInt("KEY_6_5",UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_22")));
			Debug.Log("parseInt(PlayerPrefs.GetString(TEMP_22)) ->" + UnityScript.Lang.UnityBuiltins.parseInt(PlayerPrefs.GetString("TEMP_22")));
		}
		else{
			Debug.Log("backup old");
		}
		// The current design strings are loaded so that only designs whose backed-up string
		// differs are rewritten and replayed.
		GESTION_JS.CARGARINDICESCUSTOM();
		string  cadena  = null;
		string[]  cuenta  = new string[256];
		int  parte = default(int);
		int i  = 0;
		int celda  = 0;
    // en_pixel stays true for the whole design loop and is reset afterwards.
    INPUT_A.en_pixel = true;
		for(int pixel  = 0; pixel  <  8; pixel++)
		{
			if (( GESTION_JS.INDICECUSTOM[pixel] != PlayerPrefs.GetString(( "TEMP_" + ( pixel  +  4 ) )) ))
			{
				TB_BACKUP[4].newtextwithstyle(( ( ( GESTION_JS.IDIOM[128] + " (" ) + pixel) + ")"),COLOR_ARRAY.SELECTFONTAPP(0));
				GESTION_JS.cargarbd().ExecuteNonQuery(( ( "UPDATE `CUSTOM` SET `MATRIZ`=\'" + SQLTXT(PlayerPrefs.GetString(( "TEMP_" + ( pixel  +  4 ) ))) ) + "\' WHERE `ID`=" + pixel));
				cadena  = PlayerPrefs.GetString(( "TEMP_" + ( pixel  +  4 ) )).ToString();
				parte  = 0;
	    	// The design string must be at least 512 characters long, or Substring throws. It is
	    	// cut into 256 two-character pieces that are parsed as integers: for example, "0103…"
	    	// gives 1, then 3.
	    	for (i = 0; i  <  512; i += 2, parte++) cuenta[parte] = cadena.Substring(i, 2);
	    	for (celda = 0; celda  <  256; celda++) PIXEL_INPUT.iman_custom[celda] = UnityScript.Lang.UnityBuiltins.parseInt(cuenta[celda]);
	    	// The two static ids are set half a second apart, which leaves frames in between after
	    	// each assignment.
	    	PIXEL_INPUT.capturar_id = pixel;
	    	yield return new WaitForSeconds(0.5f);
				TB_BACKUP[4].newtextwithstyle(( ( ( GESTION_JS.IDIOM[129] + " (" ) + pixel) + ")"),COLOR_ARRAY.SELECTFONTAPP(0));
	    	IMAN_SAVE.id_capturado = pixel;
				yield return new WaitForSeconds(0.5f);
			}
		}
  		INPUT_A.en_pixel = false;
			TB_BACKUP[4].newtextwithstyle((GESTION_JS.IDIOM[130]),COLOR_ARRAY.SELECTFONTAPP(0));
			// These five calls read TEMP_12 to TEMP_16, which match POSSER slots 10 to 14 in
			// SUBIRDATA, with the same level and size pairs.
			IMPORT_POSSER(256,1,PlayerPrefs.GetString("TEMP_12"));
			IMPORT_POSSER(64,3,PlayerPrefs.GetString("TEMP_13"));
			IMPORT_POSSER(32,4,PlayerPrefs.GetString("TEMP_14"));
			IMPORT_POSSER(32,5,PlayerPrefs.GetString("TEMP_15"));
			IMPORT_POSSER(32,2,PlayerPrefs.GetString("TEMP_16"));
			yield return new WaitForSeconds(0.1f);
			TB_BACKUP[4].newtextwithstyle((GESTION_JS.IDIOM[131] ),COLOR_ARRAY.SELECTFONTAPP(0));
			// TEMP_0 becomes the shown backup date. TEMP_0 and TEMP_1 are not among the keys
			// deleted below.
			PlayerPrefs.SetString("BACKUP_FECHA",string.Empty + PlayerPrefs.GetString("TEMP_0"));
			PlayerPrefs.DeleteKey("TEMP_2");
			PlayerPrefs.DeleteKey("TEMP_3");
			PlayerPrefs.DeleteKey("TEMP_4");
			PlayerPrefs.DeleteKey("TEMP_5");
			PlayerPrefs.DeleteKey("TEMP_6");
			PlayerPrefs.DeleteKey("TEMP_7");
			PlayerPrefs.DeleteKey("TEMP_8");
			PlayerPrefs.DeleteKey("TEMP_9");
			PlayerPrefs.DeleteKey("TEMP_10");
			PlayerPrefs.DeleteKey("TEMP_11");
			PlayerPrefs.DeleteKey("TEMP_12");      
			PlayerPrefs.DeleteKey("TEMP_13");
			PlayerPrefs.DeleteKey("TEMP_14");
			PlayerPrefs.DeleteKey("TEMP_15");
			PlayerPrefs.DeleteKey("TEMP_16");
			PlayerPrefs.DeleteKey("TEMP_17");      
			PlayerPrefs.DeleteKey("TEMP_18");
			PlayerPrefs.DeleteKey("TEMP_19");
			PlayerPrefs.DeleteKey("TEMP_20");
			PlayerPrefs.DeleteKey("TEMP_21");
			PlayerPrefs.DeleteKey("TEMP_22");
		TB_BACKUP[4].newtextwithstyle((GESTION_JS.IDIOM[131] ),COLOR_ARRAY.SELECTFONTAPP(0));
  }

  /// <summary>
  /// Splits on the char ':' and writes the first ciclos pieces to KEY_nivel_i, which reverses
  /// POSSER. For example, "1:0:" with ciclos 2 sets index 0 to 1 and index 1 to 0. A string with
  /// fewer than ciclos pieces throws IndexOutOfRangeException.
  /// </summary>
  public virtual void  IMPORT_POSSER ( int ciclos  ,  int nivel  ,  string cadena  ){
		string[]  cuenta2  =  cadena.Split((( ":" )[0])); 
		for(int i  = 0; i  <  ciclos; i++)
		{ 
			PlayerPrefs.SetInt(( ( ( "KEY_" + nivel ) + "_" ) + i ),UnityScript.Lang.UnityBuiltins.parseInt(cuenta2[i]));
		}
  }

  public virtual void  Update (){
		if (REVOKE)
		{
			REVOKE = false;
			GO_REVOKE[0].SetActive(false);
			GO_REVOKE[1].SetActive(false);
			StartCoroutine(DRIVE.Revoke());
		}
		// Starts the panel change and then records the new value, so each change triggers
		// MOSTRARPANEL once.
		if (CARGANDOMENU != CARGANDOMENU_old)
		{
			StartCoroutine(MOSTRARPANEL(CARGANDOMENU,CARGANDOMENU_old));
			CARGANDOMENU_old  =  CARGANDOMENU;
		}
		if (SHOW_FRIGE != FRIGE) {
			// Folds any integer into 0..2, negative numbers included: for example, -1 gives ((-1 %
			// 3) + 3) % 3 = 2, and 4 gives 1.
			FRIGE = ((FRIGE % 3) + 3) % 3;
			StartCoroutine(CHANGE_FRIGE(SHOW_FRIGE,FRIGE));
			SHOW_FRIGE  =  FRIGE;
		}
		// These settings changed outside this menu. Each cambiar* call redraws the sprite and
		// saves, since guardar is true.
		if (RANDOM != VAR_STATIC.RANDOM) cambiarF(true);
		if (SOUND != VAR_STATIC.SOUND) cambiarS(true);
		if (RENDIMIENTO != VAR_STATIC.RENDIMIENTO) cambiarR(true);
		if (FONT != VAR_STATIC.FONT) cambiarT(true);
		if (IDIOMA != VAR_STATIC.IDIOMA){
			cambiarI(true);
			cargartextos();
		}
  }

  /// <summary>
  /// Stores FONT in PlayerPrefs whatever the value of guardar, which this method does not read.
  /// </summary>
  public virtual void  cambiarT ( bool guardar  ){
		Debug.Log(( "VAR_STATIC.FONT" + VAR_STATIC.FONT) );
		FONT  =  VAR_STATIC.FONT;
		PlayerPrefs.SetInt("FONT",FONT);
  }

  /// <summary>
  /// The sprite name is built from the language index, so the atlas needs an idioma_N entry for
  /// every index used.
  /// </summary>
  public virtual void  cambiarI ( bool guardar  ){
		GO_IDIOMA.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(7, "idioma_" + VAR_STATIC.IDIOMA);
		IDIOMA  =  VAR_STATIC.IDIOMA;
		if (guardar){
			StartCoroutine(GESTION_JS.guardarcambiosmenu(IDIOMA, 7));
			Debug.Log(("IDIOMA" + IDIOMA));
		}
  }

  /// <summary>
  /// Makes the random setting 0 or 1 by parity: for example, 2 becomes 0 and 3 becomes 1. The value
  /// is written straight to PlayerPrefs in both cases, and NEXT_FRIGO is called only when it turns
  /// on. The guardarcambiosmenu code is 4.
  /// </summary>
  public virtual void  cambiarF ( bool guardar  ){
		if (( VAR_STATIC.RANDOM % 2 == 0 ))
		{
			VAR_STATIC.RANDOM = 0;
			PlayerPrefs.SetInt("RANDOM", 0);
			GO_RANDOM.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(10, "checkbox_off");
		}
		else
		{
			VAR_STATIC.RANDOM = 1;
			GO_RANDOM.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(10, "checkbox_on");
			PlayerPrefs.SetInt("RANDOM", 1);
			VAR_STATIC.NEXT_FRIGO();
		}
		RANDOM  =  VAR_STATIC.RANDOM;
		if (guardar) StartCoroutine(GESTION_JS.guardarcambiosmenu(RANDOM, 4));
  }

  /// <summary>
  /// Follows the same parity rule as cambiarF but writes no PlayerPrefs key directly. The value is
  /// saved only through guardarcambiosmenu, code 1, when guardar is true.
  /// </summary>
  public virtual void  cambiarS ( bool guardar  ){
		if (( VAR_STATIC.SOUND % 2 == 0 ))
		{
			VAR_STATIC.SOUND  =  0;

			GO_SONIDO.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(10, "checkbox_off");
		}
		else
		{
			VAR_STATIC.SOUND  =  1;
			GO_SONIDO.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(10, "checkbox_on");
		}
		SOUND  =  VAR_STATIC.SOUND;
		if (guardar) StartCoroutine(GESTION_JS.guardarcambiosmenu(SOUND, 1));
  }

  /// <summary>
  /// Same even/odd rule for the performance setting: on (1) runs at 60 frames a second.
  /// </summary>
  public virtual void  cambiarR ( bool guardar  ){
		// Like cambiarS, this saves only through guardarcambiosmenu, code 2, when guardar is true.
		if (( VAR_STATIC.RENDIMIENTO % 2 == 0 ))
		{
			VAR_STATIC.RENDIMIENTO  =  0;
			GO_RENDIMIENTO.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(10, "checkbox_off");
		}
		else
		{
			VAR_STATIC.RENDIMIENTO  =  1;
			GO_RENDIMIENTO.gameObject.GetComponent<SpriteRenderer>().sprite  =  ATLAS.SPRITE(10, "checkbox_on");
		}
		RENDIMIENTO  =  VAR_STATIC.RENDIMIENTO;
		if (guardar) StartCoroutine(GESTION_JS.guardarcambiosmenu(RENDIMIENTO, 2));
  }
}
