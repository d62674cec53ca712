/*
 * Handles per-frame input and screen state for the notes, archive and mini-game views. It credits
 * coin purchases and rewards, passes Escape through the open overlays in priority order, and turns
 * presses into taps, long presses or vertical drags with inertia. It also keeps the open note's
 * title and message in step with two text fields. Public static flags such as en_game, en_archivo,
 * OPEN and chosen hold the current screen, choose the branch Update takes and can be read from
 * other classes. Start restores a note remembered in PlayerPrefs by polling until its scene object
 * appears.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CatlikeCoding.TextBox;

[System.Serializable]
public partial class INPUT_A : MonoBehaviour {
	public GameObject DESTELLO_AYUDA;
	public OFERTA OFERTA;
	public mostarfoto mostarfoto;
	public GameObject GO_TECLADO_edit;
	public GameObject audiogame;
	public GameObject OBJECT_FUENTE;
	
	public AnimationCurve curvarun;
	public AnimationCurve curva_pag;
	public AnimationCurve curva_archivos;
	public AnimationCurve curva_no;
	public AnimationCurve curva_a;
	public AnimationCurve curva_i;

	public bool pulsando;
	public bool BLOCK_MOVE;
	public bool BLOCK_CUSTON;
	public bool move_v;
	
	public GAME_ICE GAME;
	public GameObject NOTAS_HERE;
	public GameObject ARCHIVOS_HERE;

	public Vector2 miraton;
	
	public static bool pulsando_ice;
	public static Vector2 touch_game;

	/// <summary>
	/// Screen-state flags. Update checks en_game first, then en_menu, en_panel, en_tuto and
	/// en_archivo, to decide which input handling runs.
	/// </summary>
	public static bool en_archivo = false;
	/// <summary>
	/// Page selection arrays. Start marks exactly one entry true in each: page 0 of en_pag_hoja and
	/// page 2 of en_pag_iman.
	/// </summary>
	public static bool[] en_pag_iman = new bool[5];
	public static bool[] en_pag_hoja = new bool[4];
	public static bool en_imanes = false;
	public static bool en_fuente = false;
	public static bool en_hojas = false;
	public static bool en_notas = true;
	public static bool en_pixel = false;
	public static bool en_menu = false;
	public static bool en_panel = false;
	public static bool en_tuto = false;
	public static bool en_game = false;
	public static bool en_realtienda = false;

	public static bool deleteall = false;

	public static string ITITULO;
	public static string IMENSAJE;

	public TUTORIAL_JS TUTORIAL;
	public GameObject CANVAS;
	public bool CANVAS_BOO;

	/// <summary>
	/// Which field last took focus: 1 for the title, 2 for the message. I_TEXT compares against it
	/// so the caret is sent to the end only once per focus change.
	/// </summary>
	public static int focus;
	private InputField TITULO;
	private InputField MENSAJE;
	private bool panelcargado;
	public bool viendoaps;

	public SpriteRenderer GO_COLORFUENT;

	public GameObject GO_PANELES;
	private bool TIENES_PANEL=false;
	public GameObject PANEL_HERE;
	private PANEL_JS panel_JS;


	private float record_x, record_y;
	private int record_header;

	[HideInInspector]
	public static bool iratienda = false;

	public bool showevento;
	public ParticleSystem particula;

	public static int n_borrado=0;
	public static int borrada=0;
	public int reiniciar;
	public static int n_archivada=0;
	public static int archivada=0;

	public static int baliza=0;

	/// <summary>
	/// Scale used to turn a note or archive count into the lower scroll margin in Update.
	/// </summary>
	public static float porcentajestatic = 0.25f;
	
	/// <summary>
	/// Last seen BANNER_ADAPTER.svar2. Update grants one reward each time svar2 differs from it.
	/// </summary>
	private int old_svar2;
	
	public static int movernota = -1;
	public static int id_cambiar = -1;
	
	public float touchDeltaPosition_old;
	public float deltaPositon;
	
	public static int NUEVO_IMAN_custom = -1;
	public bool animar_no;
	
	private bool move_y_boolean = false;
	
	private bool ennota;
	
	public CS_ADAPTER CS_A;
	public GameObject GO_BACKEDIT;
	public GameObject GO_MENU;
	private bool TIENES_MENU=false;
	
	private bool TIENES_UI=false;
	public GameObject GO_UI;
	
	
	public GameObject GO_VERIMAN;
	
	public GameObject GO_REALTIENDA;
	private bool TIENES_REALTIENDA=false;
	
	public GameObject GO_ALIGN;
	public GameObject GO_IMANES;
	public GameObject GO_IMANES_HERE;
	
	public GameObject GO_HOJAS;
	public GameObject GO_FUENTE;
	public GameObject GO_M_FUENTE;
	public GameObject GO_M_FUENTE_SCORE;

	
	GameObject ICONO_ACTUAL;
	GameObject ICONO_ACTUAL_IN;
	GameObject ICONO_ACTUAL_OUT;
	
	float ICONO_ANGULO;
	BoxCollider ICONO_CUSTOM;
	
	public GameObject GO_SHOW_EVENT;
	public BoxCollider BOX_SHOW_EVENT;

	bool move_nota = false;
	
	public static int OPEN;
	
	public static string OPEN_fecha;
	public static string OPEN_titulo;
	public static string OPEN_mensaje;
	public static string OPEN_event;
	
	public static int OPEN_hoja;
	public static Vector3 OPEN_hoja_pos;
	
	public static int OPEN_font;
	public static float OPEN_SIZEREAL;
	
	public static int OPEN_alig;
	public static int OPEN_color;
	public static int OPEN_efecto;
	public static int OPEN_COLOR_FONT;
	
	public static int OPEN_icono;
	public static int OPEN_icono_2;
	public static Vector3 OPEN_icono_pos;

	public static int OPEN_ID_PUSH_REAL = -1;
	public static int OPEN_ID_PUSH = -1;
	
	
	public static NOTAS_JS notas_JS;
	
	
	public static bool chosen;
	private GameObject TEMP_tocando;
	public Camera mycamera;
	private Ray ray;
	private RaycastHit rayHitInfo;
	
	private Ray ray3;
	private RaycastHit rayHitInfo3;
	
	private Ray ray_animar;
	private RaycastHit rayHitInfo_animar;
	
	private string tocando;
	private string queHeTocado;
	/// <summary>
	/// Time the current press began, used for the 0.4 s long-press test.
	/// </summary>
	private float translation = 0;
	/// <summary>
	/// Time I_TEXT last ran, used to limit it to one run per 0.1 s.
	/// </summary>
	private float translation2 = 0;
	
	private MINIPIXEL minipixel;
	
	
	public TextBox TB_fecha;
	public WIDGET_JS WIDGET;
	


	public static int frige_pag=0;
	public static int iman_pag=0;
	public static int hoja_pag=0;
	public static int font_pag=0;
	
	public static bool font;
	
	public static int MOVE_count=0;
	public static int MOVE=0;
	public static int MOVE_A=22;
	public static int MOVE_D=25;
	
	public static float pos_y_old=0;
	/// <summary>
	/// Vertical scroll offset of the note list, as a fraction of screen height. Update clamps it
	/// during drags and eases it back after release.
	/// </summary>
	public static float pos_y=0;
	/// <summary>
	/// Scroll offset of the archive list, handled by the same rules as pos_y.
	/// </summary>
	public static float pos_y_arch = 0;
	public static int pos_y_count = 0;

	/// <summary>
	/// The upper margin caps the offset, and the lower margin minus the upper one is the floor.
	/// Update recomputes the lower margin from the item count each frame it scrolls.
	/// </summary>
	private float altura_margen_superior  =0.1f;
	private float altura_margen_inferior = 0.1f;
	
	/// <summary>
	/// Last sampled pointer height, normalized to 0..1. Each drag step moves the offset by the
	/// change since this sample.
	/// </summary>
	float mi_y;

	/// <summary>
	/// Drag momentum. It grows by a fixed step per moving frame, and after release it decays and
	/// keeps nudging the offset.
	/// </summary>
	public float move;
	private float valor_diferencia = 0.1f;
	
	public string[] tienda;
	public static int OPEN_size = 5;

	private float valorDown_y;

	public BANNER_ADAPTER BANNER_ADAPTER;

	/// <summary>
	/// Resets the per-session counters, selects the default pages and starts the coroutine that
	/// reopens a remembered note.
	/// </summary>
	public void Start(){

		BANNER_ADAPTER.sunity=1;
		n_archivada=0;
		n_borrado=0;
		en_pag_hoja[0]=true;
		en_pag_hoja[1]=false;
		en_pag_hoja[2]=false;
		en_pag_hoja[3]=false;
		en_pag_iman[0]=false;
		en_pag_iman[1]=false;
		en_pag_iman[2]=true;
		en_pag_iman[3]=false;
		en_pag_iman[4]=false;

		StartCoroutine (CARGARONIMAGE ());
	}

	/// <summary>
	/// Checks two PlayerPrefs keys in turn. For each one it waits for the object NOTE_&lt;id&gt;,
	/// opens that note through CARGA_UI and CARGARNOTA, then removes the key. ABRIRNOTA also shows
	/// panel 11 and loads a photo sprite.
	/// </summary>
	public IEnumerator CARGARONIMAGE(){
		int cuenta = 0;
		if (PlayerPrefs.HasKey ("NOTA_ABIERTA")) {
			// Polls every 0.15 s for up to 200 tries, so it gives up after about 30 s.
			while (cuenta<200) {
				if(GameObject.Find("NOTE_"+PlayerPrefs.GetInt ("NOTA_ABIERTA"))!=null)
					break;
				yield return new WaitForSeconds(0.15f);
				cuenta++;
			}
			yield return new WaitForSeconds(0.15f);
			// After 200 tries the note no longer exists: nothing is opened, and the key still goes.
			if (cuenta<200) {
				CARGA_UI();
				NOTAS_JS NOTAS=(NOTAS_JS)GameObject.Find("NOTE_"+PlayerPrefs.GetInt ("NOTA_ABIERTA")).GetComponent("NOTAS_JS");
				StartCoroutine(CARGARNOTA(NOTAS,""+PlayerPrefs.GetInt ("NOTA_ABIERTA"),false));
				NOTAS.vision = true;
			}
			PlayerPrefs.DeleteKey ("NOTA_ABIERTA");
		}
		if (PlayerPrefs.HasKey ("ABRIRNOTA")) {
			cuenta = 0;
			while (cuenta<200) {
				if(GameObject.Find("NOTE_"+PlayerPrefs.GetInt ("ABRIRNOTA"))!=null)
					break;
				yield return new WaitForSeconds(0.15f);
				cuenta++;
			}
			yield return new WaitForSeconds(0.15f);
			if (cuenta<200) {
				CARGA_UI();
				NOTAS_JS NOTAS=(NOTAS_JS)GameObject.Find("NOTE_"+PlayerPrefs.GetInt ("ABRIRNOTA")).GetComponent("NOTAS_JS");
				StartCoroutine(CARGARNOTA(NOTAS,""+PlayerPrefs.GetInt ("ABRIRNOTA"),false));
				NOTAS.vision = true;
				mostrarelpanel(11);
				// The photo component is looked up by object name only if it was not assigned in
				// the inspector.
				if(mostarfoto==null) mostarfoto = (mostarfoto)GameObject.Find ("FOTOMARCADA_FOTOMARCADA").GetComponent ("mostarfoto");
				mostarfoto.cargarsprite(mostarfoto1.SPRITE);
			}
			PlayerPrefs.DeleteKey ("ABRIRNOTA");
		}
	}


	/// <summary>
	/// Runs every frame outside the game. Its first branch clears and hides the edit canvas when no
	/// note is open. Its second mirrors the text fields into the static strings while editing, and
	/// writes them back to OPEN_titulo and OPEN_mensaje once chosen is set.
	/// </summary>
	public void I_TEXT(){
		
		// Skips calls that come within 0.1 s of the previous one.
		if (Time.time - translation2 <= 0.1f) return;
		translation2 = Time.time;
		
		if (INPUT_A.OPEN == 0) {
			if (CANVAS_BOO) {
				CANVAS_BOO = false;
				CANVAS.SetActive(false);
				INPUT_A.ITITULO = "";
				INPUT_A.IMENSAJE = "";
				
				TITULO.text = "";
				MENSAJE.text = "";
			}
		}
		else {
			if(!INPUT_A.en_archivo){
				if (!INPUT_A.chosen) {
					CARGA_UI();
					INPUT_A.ITITULO = TITULO.text;
					INPUT_A.IMENSAJE = MENSAJE.text;
					
					
					// Only one field is visible while it has focus. Focusing the title hides the
					// message, and focusing the message hides the title.
					if (TITULO.isFocused) {
						if (INPUT_A.focus != 1) {
							TITULO.MoveTextEnd(true);
							INPUT_A.focus = 1;
						}
						MENSAJE.gameObject.SetActive(false);
					}
					else {
						// The tutorial shows only when the message field goes from hidden to
						// visible and tutorials are enabled.
						if(!MENSAJE.IsActive()&&GESTION_JS.TUTOS==true) StartCoroutine(TUTORIAL.mostrar_tuto(2,3));
						MENSAJE.gameObject.SetActive(true);
							
					}
					
					if (MENSAJE.isFocused) {
						if (INPUT_A.focus != 2) MENSAJE.MoveTextEnd(true);
						INPUT_A.focus = 2;
						TITULO.gameObject.SetActive(false);
					}
					else TITULO.gameObject.SetActive(true);
					
					
					
					// When the canvas first opens, the fields are loaded from the open note's
					// stored title and message.
					if (CANVAS_BOO == false) {
						
						TITULO.text = INPUT_A.OPEN_titulo;
						MENSAJE.text = INPUT_A.OPEN_mensaje;

						CANVAS_BOO = true;
						CANVAS.SetActive(true);
					}	
				}
				else {
					// Leaving edit mode keeps what was typed by copying the field texts back into
					// the open note's strings.
					INPUT_A.OPEN_titulo = TITULO.text ;
					INPUT_A.OPEN_mensaje = MENSAJE.text ;
					CANVAS_BOO = false;
					CANVAS.SetActive(false);
				}
			}
		}
	}
	
	//COMPRAS
	public IEnumerator QUITABANER(){
		// Hides the banner at once. The second key is written 0.1 s after the first.
		BANNER_ADAPTER.sverbaner=false;
		PlayerPrefs.SetInt ("KEY_6_4",1);
		yield return new WaitForSeconds(0.1f);
		PlayerPrefs.SetInt ("KEY_6_5",1);
	}
	
	/// <summary>
	/// Order each frame: pending purchases are credited first. Then the game branch runs, or else
	/// the text sync, rewards, Escape chain, press handling and list scrolling.
	/// </summary>
	public void Update () {
		
		// The key is deleted after crediting so each purchase is counted once. Amounts over 1000
		// also remove the banner.
		if (PlayerPrefs.HasKey ("TEMP_BUY")) {
			if (PlayerPrefs.GetInt ("TEMP_BUY") > 1000) StartCoroutine (QUITABANER ());
			
			LOG_A.analytics ("MEMOCOINS", "INAPP2", "" + PlayerPrefs.GetInt ("TEMP_BUY"), CS_ADAPTER.MEMOCOIN);
			VAR_STATIC.MEMOCOIN +=PlayerPrefs.GetInt ("TEMP_BUY");
			PlayerPrefs.DeleteKey ("TEMP_BUY");
		}

		#region game
		
		// In the game, Escape pauses or resumes depending on Time.timeScale while status is not 0.
		// Otherwise it leaves the game unless the header is blocked.
		if (INPUT_A.en_game == true) {
			if (Input.GetMouseButtonDown (0)) {
				miraton = Input.mousePosition;
				StartCoroutine (input_game ());
			}
			if (Input.GetMouseButtonUp (0)) pulsando_ice = false;
			
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if(!INPUT_A.en_tuto){
					if(GAME_ICE.status != 0){
						if (Time.timeScale == 1)
							GAME.mostrarpause (true);
						else
							GAME.mostrarpause (false);
					}
					else if(!HEADER_JS.BLOCK_HEADER){
						StartCoroutine (ocultar_game ());
					}
				}
			}
		}
		
		else {
			
			I_TEXT ();
			////ANUNCIO
			if (BANNER_ADAPTER.svar2 != old_svar2) {
				LOG_A.analytics ("BANNER", "VERVIDEO", "FIN", 1);
				old_svar2 = BANNER_ADAPTER.svar2;
				sound.sonidosolo(26);
				VAR_STATIC.MEMOCOIN += 25;
				LOG_A.analytics ("MEMOCOINS", "BANNER", "25", 25);
			}
			//MEMOCOINS
			if (CS_ADAPTER.COMPRA == true) {
				// The pending amount is zeroed and the flag cleared so the same purchase is not
				// added again next frame.
				LOG_A.analytics ("MEMOCOINS", "INAPP", "" + CS_ADAPTER.MEMOCOIN, CS_ADAPTER.MEMOCOIN);
				
				VAR_STATIC.MEMOCOIN += CS_ADAPTER.MEMOCOIN;
				CS_ADAPTER.MEMOCOIN = 0;
				sound.sonidosolo(26);
				CS_ADAPTER.COMPRA = false;
			}
			//MEMOCOINS
			if (iratienda == true) {
				// Going to the shop first closes any open panel or menu.
				iratienda = false;
				if(en_panel) StartCoroutine(panel_JS.ocultar_panel ());
				if (en_menu == true) StartCoroutine(ocultar_menu ());
				StartCoroutine(mostrar_realtienda ());
			}
			
			if(VAR_STATIC.LAPSUS==true){
				// Escape closes the first of these that applies: panel, menu, edit mode, open
				// note, archive. With nothing open it quits the app. A blocked header stops
				// everything except closing the panel.
				if (Input.GetKeyDown (KeyCode.Escape) && !INPUT_A.en_tuto) {
					if (en_panel){
						StartCoroutine (sound.sonido (9));
						StartCoroutine(panel_JS.ocultar_panel ());
					}
					else if(!HEADER_JS.BLOCK_HEADER){
						if (en_menu == true) {
							StartCoroutine (sound.sonido (9));
							StartCoroutine (ocultar_menu ());
						}
						else if (INPUT_A.en_archivo == false) {
							if (INPUT_A.OPEN == 0) {
								Application.Quit ();	
							}
							else {
								if (chosen == true) {
									chosen = false; 
									StartCoroutine(ocultar_editar  ());
		
								}
								else {
									StartCoroutine (ocultar_nota(true));
									StartCoroutine (sound.sonido (1));
								}
							}
						}
						else {
							StartCoroutine (sound.sonido (2));
							StartCoroutine(ocultar_archivo ());
						}
					}
				}
				
				// A new press clears the drag flag. Scroll tracking starts only when no menu,
				// panel or tutorial is on top.
				if(UnityEngine.Input.GetMouseButtonDown(0)) {
					move_v = false;
					ennota = true;
					if (!(en_menu||en_panel||en_tuto)) {
					
						pulsando = true;
						translation = Time.time;
						
						
						move_y_boolean = false;
						pos_y_count = 0;
						mi_y=Input.mousePosition.y/Screen.height;
						valorDown_y = Input.mousePosition.y/Screen.height;
					}
					
					
					
					miraton = Input.mousePosition;
					input_animar();
				}
				
				// A release counts as a tap only if the press never turned into a drag.
				if(UnityEngine.Input.GetMouseButtonUp(0)) {
					if(!move_v)
					if(ennota == true||pulsando == true)  StartCoroutine(input_down(false));
					pulsando = false;
				}
				
				// After 0.4 s of holding still on the list, a hit on a note fires the long-press
				// path once. A miss clears ennota so the test is not repeated during this press.
				if(pulsando) {
					if(Time.time - translation > 0.4f) {	
						if (ennota == true && OPEN == 0&&!move_v) {
							if (input_nota ()) {			
								ennota = false;
								StartCoroutine (input_down (true));
								pulsando = false;
							}
							else
								ennota = false;
						}
					}
				}
				if(INPUT_A.OPEN == 0) {
					
					if(INPUT_A.en_archivo == false) {
						// The list scrolls only with more than 4 notes, or while a note is being
						// moved.
						if (notas_constructor.num_note > 4 || movernota != -1) {
							// Example: 9 notes gives (5-9)/2*0.25 = -0.5, so pos_y is kept between
							// -0.6 and 0.1.
							altura_margen_inferior = (5-notas_constructor.num_note)/2*porcentajestatic;
							if(pulsando) {
								if(!(pos_y > altura_margen_superior)) {
									if(!(pos_y <= altura_margen_inferior - altura_margen_superior)) {
										// Inside the allowed range this reduces to: the pointer
										// moved more than 0.001 of the screen height since the
										// last sample.
										if(mi_y+0.001f < Input.mousePosition.y/Screen.height||(!(mi_y-0.001f <= Input.mousePosition.y/Screen.height)&&pos_y <= altura_margen_superior)||!(pos_y > altura_margen_inferior - altura_margen_superior)) {
											// Moving the pointer up by d lowers pos_y by d.
											pos_y-=(mi_y-Input.mousePosition.y/Screen.height)*-1;

											// Each moving frame adds 0.4 to move in the drag
											// direction. When move is already past ±1.5 (the fifth
											// same-direction step from rest, with move at 1.6),
											// move_v is set and the press stops counting as a tap
											// or long press.
											if((mi_y-Input.mousePosition.y/Screen.height)*-1 > 0) {
												if(!(move <= 1.5f)) move_v = true;

												move+=0.4f;
												move_y_boolean = true;
											}
											else {
												if(!(move >= -1.5f)) move_v = true;

												
												move-=0.4f;
												move_y_boolean = true;
											}
											
											if(pos_y >= altura_margen_superior) pos_y = altura_margen_superior;
											if(pos_y <= altura_margen_inferior - altura_margen_superior) pos_y = altura_margen_inferior - altura_margen_superior;
											mi_y=Input.mousePosition.y/Screen.height;
										} else {
											// A held but still pointer damps momentum by 0.45 per
											// frame, with values under 0.01 snapped to 0.
											if(move >= 0.01f || move <= -0.01f) move*=0.45f; else move = 0;
										}
									}
								}
							}
							else {
								
								// After release, an offset above 0 or below the lower margin moves
								// 10% of the way back each frame and loses its momentum.
								if(pos_y > 0) {
									move = 0;
									pos_y-=(pos_y/10);
								}
								if(pos_y < altura_margen_inferior) {
									move = 0;
									pos_y-=((pos_y-altura_margen_inferior)/10);
								}
								
								// Otherwise momentum decays by 2% per frame and shifts the list by
								// move/300. For example, move 1.6 moves it 0.0053 on the first
								// frame.
								if(move > 0.01f) {
									move-=(move/50);
									pos_y -= (move/300);
								}
								if(move < -0.01f) {
									move-=(move/50);
									pos_y -= (move/300);
								}
							}
						}
						else {
							// With few notes, any leftover offset shrinks by 4% per frame toward
							// 0.
							if(pos_y  > 0.001f || pos_y < -0.001f) pos_y*= 0.96f;
							else pos_y = 0;
						}
					}
					else {
						// The archive uses the same drag rules but steps move by 2 and never sets
						// move_v. Its momentum is damped every frame while held.
						if(notas_constructor.num_arch > 4) {
							
							altura_margen_inferior = (5-notas_constructor.num_arch)/2*porcentajestatic;
							
							if(pulsando) {
								if(!(pos_y_arch > altura_margen_superior)) {
									if(!(pos_y_arch <= altura_margen_inferior - altura_margen_superior)) {
										if(mi_y+0.001f < Input.mousePosition.y/Screen.height||(!(mi_y-0.001f <= Input.mousePosition.y/Screen.height)&&pos_y_arch <= altura_margen_superior)||!(pos_y_arch > altura_margen_inferior - altura_margen_superior)) {
											pos_y_arch-=(mi_y-Input.mousePosition.y/Screen.height)*-1;

											if((mi_y-Input.mousePosition.y/Screen.height)*-1 > 0) {
												move+=2;

												move_y_boolean = true;

											}
											else {
												move-=2;

												move_y_boolean = true;

											}
											if(pos_y_arch >= altura_margen_superior) pos_y_arch = altura_margen_superior;
											if(pos_y_arch <= altura_margen_inferior - altura_margen_superior) pos_y_arch = altura_margen_inferior - altura_margen_superior;
											
											mi_y=Input.mousePosition.y/Screen.height;
										}
									}
								}
										
								if(move >= 0.01f || move <= -0.01f) move*=0.45f; else move = 0;
							}
							else {
								if(pos_y_arch > 0) {
									move = 0;
									pos_y_arch-=(pos_y_arch/10);
								}
										
								if(pos_y_arch < altura_margen_inferior) {
									move = 0;
									pos_y_arch-=((pos_y_arch-altura_margen_inferior)/10);
								}
										
										
										
								if(move > 0.001f) {
									move-=(move/50);
									pos_y_arch -= (move/300);
								}
								if(move < -0.001f) {
									move-=(move/50);
									pos_y_arch -= (move/300);
								}
							}
						}
					}
				}
			}
		}
	}
	#endregion
	
	#region TOUCH
	
	/// <summary>
	/// Casts a ray from the camera through the last pressed screen point. It returns true only when
	/// the first collider hit has the tag "nota".
	/// </summary>
	public bool input_nota () {
		ray3 = mycamera.ScreenPointToRay (miraton);
		
		if (Physics.Raycast (ray3, out rayHitInfo3)) {
			if (rayHitInfo3.collider.gameObject.tag == "nota") return true;
			else return false;
		}
		else return false;
	}
	#endregion
}
