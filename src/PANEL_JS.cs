/*
 * Runs a set of modal panels chosen by a panel number. mostrarpanel fills the chosen panel's texts
 * and icons, turns on the shadow blocker, then slides the panel in while fading the shadow up to
 * half alpha. okpanel handles the confirm action for whichever panel is open, and ocultar_panel
 * slides that panel out, hides it and sets tipopanel back to -1. The static tipopanel links these
 * coroutines, and INPUT_A.en_panel marks a panel as open so that the closing animation runs once.
 * For the shop panel 0, tipo, id_item and coste must be set before it opens, because cargartienda
 * and okpanel read them.
 */
using UnityEngine;
using System.Collections;
using System;
using CatlikeCoding.TextBox;

[Serializable]
public class PANEL_JS : MonoBehaviour
{
	public JS_FOTO JS_FOTO;
	/// <summary>
	/// Indexed directly by panel number, so every index passed to mostrarpanel must exist here;
	/// okpanel's case 10 also uses index 11.
	/// </summary>
	public GameObject[] GO_PANEL;
	/// <summary>
	/// Three check marks for the font panels; the one at the index equal to VAR_STATIC.FONT is
	/// shown and the others are hidden.
	/// </summary>
	public GameObject[] GO_check;
	/// <summary>
	/// Needs both a BoxCollider, which blocks touches behind the panel, and a SpriteRenderer, whose
	/// alpha is faded in and out.
	/// </summary>
	public GameObject GO_SOMBRA;
	public GameObject GO_SHAREGANAS;
	public TextBox TB_muestra;
	public TextBox TB_RESETCUSTOM;
	public TextBox TB_BORRARTODO;
	public TextBox TB_REDES;
	public TextBox TB_FREE;
	public TextBox TB_SHARE;
	public TextBox TB_AVISO;
	public TextBox TB_SHARE_FORMAT;
	public TextBox TB_NOADS1;
	public TextBox TB_NOADS1_B;
	public TextBox TB_NOADS2;
	public TextBox TB_NOADS3;
	public GameObject GO_ANUNCIO_OFERTA;
	public GameObject GO_muestra;
	public GameObject text_tienes;
	public int my_memocoin;
	public SpriteRenderer ICONO_iman;
	public SpriteRenderer[] ICONO_nota;
	public GameObject boton_compra;
	public GameObject boton_borrarfoto;
	public BoxCollider boton_REDES_B;
	public SpriteRenderer boton_REDES;
	public SpriteRenderer CHECK_FORMAT;
	/// <summary>
	/// Price of the shop item; it picks the price sprite and is subtracted from VAR_STATIC.MEMOCOIN
	/// on purchase.
	/// </summary>
	public int coste;
	public int id_item;
	public bool comprado;
	public bool mostrar;
	public bool ocultar;
	/// <summary>
	/// Shop item kind from 1 to 5; vaciartienda resets it to 0, and any other value shows no
	/// preview.
	/// </summary>
	public int tipo;
	/// <summary>
	/// -1 means no panel is open; mostrarpanel sets it, okpanel can switch it to 11, and
	/// ocultar_panel clears it.
	/// </summary>
	public static int tipopanel = -1;
	/// <summary>
	/// Selects the network for panel 9, both for its label and sprite and for the URL okpanel
	/// opens; values outside 0 to 6 leave the panel unchanged.
	/// </summary>
	public static int tipored = -1;
	/// <summary>
	/// Request flag that Update consumes on the next frame, so it can be raised from anywhere.
	/// </summary>
	public static bool formatte = false;
	/// <summary>
	/// Its parity gives the checkbox state: after the first toggle it is 1, so the box is on; after
	/// the second it is 2, so the box is off.
	/// </summary>
	public static int MYFORMATO = 0;
	/// <summary>
	/// Last purchased id per category, left at -1 until a purchase of that kind.
	/// </summary>
	public static int imancomprado = -1;
	public static int hojacomprado = -1;
	public static int fontcomprado = -1;
	public static int frigocomprado = -1;
	public static int customcomprado = -1;

	/// <summary>
	/// Looks the shadow up by name; mostrarpanel repeats the lookup if it is still null.
	/// </summary>
	public void Start ()
	{
		Debug.Log ("Cargando sombra");
		this.GO_SOMBRA = GameObject.Find ("TIENDA_BLOCK");
	}
	public void Update ()
	{
		// The flag is cleared before toggling, so each request flips the checkbox exactly once.
		if (formatte == true) {
			formatte = false;
			this.FORMATTEXTO ();
		}
	}
	/// <summary>
	/// Starts from an ease-in-out curve running from ini at time 0 to fin at time 1 and adds
	/// overshoot keys. Mode 0 dips 10% of the span before the start at time 0.1 and passes 10%
	/// beyond the end at time 0.9. Mode 1 passes 2% beyond fin at time 0.75: for ini 7 and fin 0,
	/// ajuste is -0.14, so the curve reaches -0.14 before settling at 0. Any other mode returns the
	/// plain curve.
	/// </summary>
	public virtual AnimationCurve crearcurva (float ini, float fin, int modo)
	{
		float ajuste = 0;
		AnimationCurve curva = AnimationCurve.EaseInOut (0, ini, 1, fin);
		switch (modo) {
		case 0:
			ajuste = (fin - ini) * 0.1f;
			curva.AddKey (0.1f, ini - ajuste);
			curva.AddKey (0.9f, fin + ajuste);
			break;
		case 1:
			ajuste = (fin - ini) * 0.02f;
			curva.AddKey (0.75f, fin + ajuste);
			break;
		}
		return curva;
	}
	public virtual void FORMATTEXTO ()
	{
		MYFORMATO++;
		if (MYFORMATO % 2 == 0) {
			CHECK_FORMAT.sprite = ATLAS.SPRITE (10, "checkbox_off");
		} else {
			CHECK_FORMAT.sprite = ATLAS.SPRITE (10, "checkbox_on");
		}
	}
	public virtual IEnumerator mostrarpanel (int tipo_p)
	{
		if ((this.GO_SOMBRA == null)) {
			this.GO_SOMBRA = GameObject.Find ("TIENDA_BLOCK");
		}
		// Fills the default note sprites the first time, while the first one is still empty.
		if ((this.ICONO_nota [0].sprite == null)) {
			this.ICONO_nota [0].sprite = ATLAS.SPRITE (8, "p_panel1");
			this.ICONO_nota [1].sprite = ATLAS.SPRITE (8, "p_panel2");
		}
		// Marks a panel as open, which ocultar_panel checks before animating; okpanel and
		// ocultar_panel both read the stored tipopanel.
		INPUT_A.en_panel = true;
		tipopanel = tipo_p;
		switch (tipopanel) {
		case 0:
			StartCoroutine (sound.sonido (8));
			this.cargartienda ();
			break;
		case 2:
			// In the paid app sharing counts as done, so the reward hint is hidden.
			if ((PlayerPrefs.GetInt ("TIPO_APP_PAID") == 1)) {
				VAR_STATIC.SHARE = 1;
			}
			this.TB_SHARE_FORMAT.newtextwithstyle (GESTION_JS.IDIOM [110], COLOR_ARRAY.SELECTFONTAPP (1));
			if (VAR_STATIC.SHARE == 0) {
				this.GO_SHAREGANAS.SetActive (true);
				this.TB_SHARE.newtextwithstyle ((GESTION_JS.IDIOM [69] + " ") + GESTION_JS.IDIOM [77], COLOR_ARRAY.SELECTFONTAPP (1));
			} else {
				this.GO_SHAREGANAS.SetActive (false);
				this.TB_SHARE.newtextwithstyle (GESTION_JS.IDIOM [69], COLOR_ARRAY.SELECTFONTAPP (1));
			}
			break;
		case 5:
			this.TB_RESETCUSTOM.newtextwithstyle ("" + GESTION_JS.IDIOM [55], COLOR_ARRAY.SELECTFONTAPP (1));
			break;
		case 4:
			if ((PlayerPrefs.GetInt ("OFERTA") != 0)) {
				this.GO_ANUNCIO_OFERTA.SetActive (true);
			}
			this.TB_NOADS1.GAME (0, GESTION_JS.IDIOM [143]);
			this.TB_NOADS1_B.GAME_B2 (0, GESTION_JS.IDIOM [143]);
			this.TB_NOADS2.newtextwithstyle ("" + GESTION_JS.IDIOM [144], COLOR_ARRAY.SELECTFONTAPP (0));
			this.TB_NOADS3.newtextwithstyle ("" + GESTION_JS.IDIOM [145], COLOR_ARRAY.COLORDEJORGE (0));
			break;
		case 1:
			this.TB_BORRARTODO.newtextwithstyle ("" + GESTION_JS.IDIOM [65], COLOR_ARRAY.SELECTFONTAPP (1));
			break;
		case 10:
			this.TB_AVISO.newtextwithstyle ("" + GESTION_JS.IDIOM [139], COLOR_ARRAY.SELECTFONTAPP (1));
			break;
		case 12:
		case 13:
			// A FONT value outside 0 to 2 leaves the check marks as they were.
			switch (VAR_STATIC.FONT) {
			case 0:
				this.GO_check [0].SetActive (true);
				this.GO_check [1].SetActive (false);
				this.GO_check [2].SetActive (false);
				break;
			case 1:
				this.GO_check [0].SetActive (false);
				this.GO_check [1].SetActive (true);
				this.GO_check [2].SetActive (false);
				break;
			case 2:
				this.GO_check [0].SetActive (false);
				this.GO_check [1].SetActive (false);
				this.GO_check [2].SetActive (true);
				break;
			}
			break;
		case 9:
			// Persistent counter that grows by one each time panel 9 opens.
			PlayerPrefs.SetInt("KEY_6_3",PlayerPrefs.GetInt("KEY_6_3")+1);
			// okpanel disables this button when it is pressed, so it is enabled again on each
			// open.
			boton_REDES_B.enabled=true;
			switch (tipored) {
			case 0:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_facebook");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [76] + " FACEBOOK ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			case 1:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_gplus");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [78] + " GOOGLEPLAY ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			case 2:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_twitter");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [76] + " TWITTER ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			case 3:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_valorar");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [74] + " ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			case 4:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_instagram");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [76] + " INSTAGRAM ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			case 5:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_pinterest");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [76] + " PINTEREST ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			case 6:
				this.boton_REDES.sprite = ATLAS.SPRITE (8, "promo_a_gplus");
				this.TB_REDES.newtextwithstyle (((GESTION_JS.IDIOM [76] + " GOOGLE+ ") + GESTION_JS.IDIOM [75]), COLOR_ARRAY.SELECTFONTAPP (1));
				break;
			}
			break;
		}
		((BoxCollider)this.GO_SOMBRA.GetComponent (typeof(BoxCollider))).enabled = true;
		this.GO_PANEL [tipo_p].SetActive (true);
		this.mostrar = false;
		this.GO_SOMBRA.SetActive (true);
		// Slides from x=7 to x=0 with the mode 1 overshoot.
		AnimationCurve curvatemp = this.crearcurva (7, 0, 1);
		float m_m = 0f;
		// m_m grows by 0.04 after each wait of about 0.01 seconds, so the loop takes about 26
		// steps. Mathf.Lerp clamps its t, so the alpha stops at 0.5.
		while (m_m < 1.04f) {
			yield return new WaitForSeconds (0.01f);
			float transparencia = Mathf.Lerp (0f, 0.5f, m_m);
			Color color = ((SpriteRenderer)this.GO_SOMBRA.GetComponent (typeof(SpriteRenderer))).color;
			color.a = transparencia;
			((SpriteRenderer)this.GO_SOMBRA.GetComponent (typeof(SpriteRenderer))).color = color;
			float pos_x = curvatemp.Evaluate (m_m);
			Vector3 pos = this.GO_PANEL [tipo_p].transform.localPosition;
			pos.x = pos_x;
			this.GO_PANEL [tipo_p].transform.localPosition = pos;
			m_m += 0.04f;
		}
	}
	/// <summary>
	/// Banner visibility is set first, even when no panel is open.
	/// </summary>
	public virtual IEnumerator ocultar_panel ()
	{
		// The shop shows the banner again only when the item kind was 4; panels 1, 4, 5, 6, 7 and
		// 12 show it; all others hide it.
		if ((tipopanel == 0)) {
			if ((this.tipo == 4)) {
				BANNER_ADAPTER.sverbaner = true;
			} else {
				BANNER_ADAPTER.sverbaner = false;
			}
		} else if (((tipopanel == 1) || (tipopanel == 5) || (tipopanel == 4) || (tipopanel == 6) || (tipopanel == 7) || (tipopanel == 12))) {
			BANNER_ADAPTER.sverbaner = true;
		} else {
			BANNER_ADAPTER.sverbaner = false;
		}
		// en_panel is cleared before the first yield, so a second call made during the animation
		// does nothing.
		if (INPUT_A.en_panel) {
			INPUT_A.en_panel = false;
			if ((tipopanel != -1)) {
				// Mode 2 has no case in crearcurva, so this is a plain ease from 0 to 7 with no
				// overshoot.
				AnimationCurve curvatemp = this.crearcurva (0, 7, 2);
				float m_m = 0f;
				while (m_m < 1.04f) {
					yield return new WaitForSeconds (0.01f);
					float transparencia = Mathf.Lerp (0.5f, 0f, m_m);
					Color color = ((SpriteRenderer)this.GO_SOMBRA.GetComponent (typeof(SpriteRenderer))).color;
					color.a = transparencia;
					((SpriteRenderer)this.GO_SOMBRA.GetComponent (typeof(SpriteRenderer))).color = color;
					float pos_x = curvatemp.Evaluate (m_m);
					// tipopanel is read on every step, so it must not change while the panel
					// slides out.
					Vector3 pos = this.GO_PANEL [tipopanel].transform.localPosition;
					pos.x = pos_x;
					this.GO_PANEL [tipopanel].transform.localPosition = pos;
					m_m += 0.04f;
				}
				this.GO_SOMBRA.SetActive (false);
				this.GO_PANEL [tipopanel].SetActive (false);
				if ((tipopanel == 0)) {
					this.vaciartienda ();
				}
				tipopanel = -1;
			}
		}
	}
	/// <summary>
	/// Passes the ID straight to JS_FOTO.capturar.
	/// </summary>
	public virtual void RECORTARFOTO (int ID)
	{
		this.JS_FOTO.capturar (ID);
	}
	/// <summary>
	/// Undoes cargartienda's preview for the current kind; the note kind gets its default sprites
	/// back instead of an empty one.
	/// </summary>
	public virtual void vaciartienda ()
	{
		switch (this.tipo) {
		case 1:
			this.ICONO_iman.sprite = null;
			break;
		case 2:
			this.ICONO_nota [0].sprite = ATLAS.SPRITE (8, "p_panel1");
			this.ICONO_nota [1].sprite = ATLAS.SPRITE (8, "p_panel2");
			break;
		case 3:
			this.GO_muestra.SetActive (false);
			break;
		case 4:
			this.ICONO_iman.sprite = null;
			break;
		case 5:
			this.ICONO_iman.sprite = null;
			break;
		}
		this.tipo = 0;
	}
	/// <summary>
	/// Enables the buy button and picks its sprite by name from the price: coste 50 gives
	/// "precio50". It then shows a preview that depends on tipo.
	/// </summary>
	public virtual void cargartienda ()
	{
		((BoxCollider)this.boton_compra.GetComponent (typeof(BoxCollider))).enabled = true;
		((SpriteRenderer)this.boton_compra.GetComponent (typeof(SpriteRenderer))).sprite = ATLAS.SPRITE (5, ("precio" + this.coste));
		switch (this.tipo) {
		case 1:
			this.ICONO_iman.sprite = ATLAS.SPRITE_d (this.id_item, 0, ("i" + this.id_item));
			break;
		case 2:
			((SpriteRenderer)this.ICONO_nota [0].GetComponent (typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_hojas (false, 1, this.id_item);
			((SpriteRenderer)this.ICONO_nota [1].GetComponent (typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_hojas (false, 3, this.id_item);
			break;
		case 3:
			this.GO_muestra.SetActive (true);
			this.TB_muestra.newtextolite (GESTION_JS.IDIOM [11], GESTION_JS.IDIOM [12]);
			this.TB_muestra.mifuente (this.id_item, 0);
			break;
		case 4:
			this.ICONO_iman.sprite = ATLAS.SPRITE (37, ("n" + this.id_item));
			break;
		case 5:
			this.ICONO_iman.sprite = ATLAS.SPRITE (6, "custom_newspace");
			break;
		}
	}
	/// <summary>
	/// Shows the delete button for zero or negative values and hides it for positive ones.
	/// </summary>
	public virtual void botonborrarfoto (int tipo)
	{
		if ((tipo <= 0)) {
			this.boton_borrarfoto.SetActive (true);
		} else {
			this.boton_borrarfoto.SetActive (false);
		}
	}
	/// <summary>
	/// Acts on the confirm action of the panel in tipopanel; most cases end by starting
	/// ocultar_panel.
	/// </summary>
	public virtual IEnumerator okpanel ()
	{
		switch (tipopanel) {
		case 0:
			// The purchase goes through when the price is equal to or below the balance: with 30
			// coins and coste 30, the balance becomes 0.
			if ((this.coste <= VAR_STATIC.MEMOCOIN)) {
				StartCoroutine (sound.sonido (10));
				VAR_STATIC.MEMOCOIN = (VAR_STATIC.MEMOCOIN - this.coste);
				switch (this.tipo) {
				case 1:
					LOG_A.analytics ("TIENDA", "COMPRA", ("IMAN" + this.id_item), this.id_item);
					GESTION_JS.GUARDARCOMPRA (0, this.id_item);
					imancomprado = this.id_item;
					// POSEER is zero-based while id_item starts at 1, so item 1 goes to index 0.
					imanes_constructor.POSEER [(this.id_item - 1)] = true;
					break;
				case 2:
					LOG_A.analytics ("TIENDA", "COMPRA", ("HOJA" + this.id_item), this.id_item);
					GESTION_JS.GUARDARCOMPRA (3, this.id_item);
					hojacomprado = this.id_item;
					break;
				case 3:
					LOG_A.analytics ("TIENDA", "COMPRA", ("FONT" + this.id_item), this.id_item);
					GESTION_JS.GUARDARCOMPRA (1, this.id_item);
					fontcomprado = this.id_item;
					break;
				case 4:
					LOG_A.analytics ("TIENDA", "COMPRA", ("FRIGE" + this.id_item), this.id_item);
					GESTION_JS.GUARDARCOMPRA (4, this.id_item);
					frigocomprado = this.id_item;
					break;
				case 5:
					LOG_A.analytics ("TIENDA", "COMPRA", ("CUSTOM" + this.id_item), this.id_item);
					GESTION_JS.GUARDARCOMPRA (2, this.id_item);
					customcomprado = this.id_item;
					break;
				}
				((BoxCollider)this.boton_compra.GetComponent (typeof(BoxCollider))).enabled = false;
				yield return new WaitForSeconds (0.5f);
				StartCoroutine (this.ocultar_panel ());
			} else {
				StartCoroutine (sound.sonido (19));
				// Without enough coins the panel stays open, an error sound plays and
				// INPUT_A.iratienda is raised.
				INPUT_A.iratienda = true;
			}
			break;
		case 1:
			StartCoroutine (this.ocultar_panel ());
			break;
		case 2:
			// After 2 seconds a first share sets SHARE and RESIDUAL. After 3.5 more seconds the
			// free app grants 50 coins if RESIDUAL is still 1, then clears it so the reward is
			// paid once.
			yield return new WaitForSeconds (2f);
			if ((VAR_STATIC.SHARE == 0)) {
				VAR_STATIC.SHARE = 1;
				PlayerPrefs.SetInt ("KEY_6_2", 1);
				PlayerPrefs.SetInt ("RESIDUAL", 1);
				yield return new WaitForSeconds (3.5f);
				if (((PlayerPrefs.GetInt ("TIPO_APP_PAID") == 0) && (PlayerPrefs.GetInt ("RESIDUAL") == 1))) {
					VAR_STATIC.MEMOCOIN += 50;
					Toast.Add_msg_id ((GESTION_JS.IDIOM [67] + " 50 ") + GESTION_JS.IDIOM [3]);
					yield return new WaitForSeconds (1f);
					sound.sonidosolo (26);
					PlayerPrefs.SetInt ("RESIDUAL", 0);
				}
			}
			StartCoroutine (this.ocultar_panel ());
			break;
		case 3:
			StartCoroutine (this.ocultar_panel ());
			break;
		case 5:
			StartCoroutine (this.ocultar_panel ());
			break;
		case 7:
			// Grants 25 coins with a toast, then closes.
			Toast.Add_msg_id ((GESTION_JS.IDIOM [67] + " 25 ") + GESTION_JS.IDIOM [3]);
			VAR_STATIC.MEMOCOIN += 25;
			StartCoroutine (this.ocultar_panel ());
			break;
		case 9:
			// The button is disabled so repeated taps do not open the URL again during the wait
			// below.
			boton_REDES_B.enabled=false;
			// RESIDUAL is set before the URL opens. After 1 second the free app grants 50 coins
			// and clears it, while the paid app only clears it.
			PlayerPrefs.SetInt ("RESIDUAL", 1);
			int tipo_r = tipored;
			// Values 1 and 3 both open the market URL.
			switch (tipo_r) {
			case 0:
				Application.OpenURL (VAR_STATIC.URL_FACEBOOK);
				break;
			case 1:
				Application.OpenURL (VAR_STATIC.URL_MARKET);
				break;
			case 2:
				Application.OpenURL (VAR_STATIC.URL_TWITTER);
				break;
			case 3:
				Application.OpenURL (VAR_STATIC.URL_MARKET);
				break;
			case 4:
				Application.OpenURL (VAR_STATIC.URL_INSTAGRAM);
				break;
			case 5:
				Application.OpenURL (VAR_STATIC.URL_PINTEREST);
				break;
			case 6:
				Application.OpenURL (VAR_STATIC.URL_GPLUS);
				break;
			}
			yield return new WaitForSeconds (1f);
			if ((PlayerPrefs.GetInt ("TIPO_APP_PAID") == 0)) {
				if ((PlayerPrefs.GetInt ("RESIDUAL") == 1)) {
					VAR_STATIC.MEMOCOIN += 50;
					Toast.Add_msg_id ((GESTION_JS.IDIOM [67] + " 50 ") + GESTION_JS.IDIOM [3]);
					yield return new WaitForSeconds (1f);
					sound.sonidosolo (26);
					PlayerPrefs.SetInt ("RESIDUAL", 0);
				}
			} else {
				PlayerPrefs.SetInt ("RESIDUAL", 0);
			}
			StartCoroutine (this.ocultar_panel ());
			break;
		case 10:
			// Switches to panel 11 with no animation. Panel 10 goes back to x=7 and is hidden, the
			// shadow is darkened to 0.93 alpha, panel 11 is placed at x=0, and tipopanel becomes
			// 11. en_panel stays true, so the next close slides panel 11 out.
			int posx = 7;
			Vector3 _pos145 = this.GO_PANEL [10].transform.localPosition;
			Vector3 pos = _pos145;
			pos.x = posx;
			this.GO_PANEL [10].transform.localPosition = pos;
			this.GO_PANEL [10].SetActive (false);
			float _transparencia145 = 0.93f;
			Color _color145 = ((SpriteRenderer)this.GO_SOMBRA.GetComponent (typeof(SpriteRenderer))).color;
			Color color = _color145;
			color.a = _transparencia145;
			((SpriteRenderer)this.GO_SOMBRA.GetComponent (typeof(SpriteRenderer))).color = color;
			int posx2 = 0;
			Vector3 _pos146 = this.GO_PANEL [11].transform.localPosition;
			Vector3 pos2 = _pos146;
			pos2.x = posx2;
			this.GO_PANEL [11].transform.localPosition = pos2;
			this.GO_PANEL [11].SetActive (true);
			tipopanel = 11;
			break;
		case 11:
			StartCoroutine (this.ocultar_panel ());
			break;
		}
	}
	public virtual void Main ()
	{
	}
}
