/*
 * Routes taps and pointer-over effects for a note-editing and mini-game screen, and loads and
 * edits the settings of the open note. input_game casts a ray through the main camera at miraton
 * and splits the hit collider's name into a category and an action. If that pass does not set
 * touch_main, it casts a second ray through mycamera for the game layer, and any tap still
 * unhandled sets pulsando_ice. CARGARNOTA copies a NOTAS_JS note into the shared OPEN_* and
 * ICONO_* fields, which mostrar_fecha, animarevento and the FONT_/HOJA_/IMAM_ setters then read
 * and write back into notas_JS. The ANIMAR_* coroutines scale buttons, and they share the
 * tocando/TEMP_tocando pair with ANIMAR_ACCION.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class INPUT_A : MonoBehaviour {

/// <summary>
/// Runs as a coroutine because two branches pause with WaitForSeconds. touch_main records whether
/// the first pass consumed the tap, and later code uses it to decide whether the second pass and
/// the pulsando_ice fallback run.
/// </summary>
public virtual IEnumerator input_game()
{
string acction_main;
bool  touch_main = false;
ray = Camera.main.ScreenPointToRay(miraton);
if (Physics.Raycast(ray, out rayHitInfo))
{
//QUE HE TOCADO
queHeTocado = RuntimeServices.op_Addition(String.Empty, rayHitInfo.collider.gameObject.name);
// A collider name must contain '_' so that index 1 exists. For example, "BUTTON_VOLVER" gives the
// category "BUTTON" and the action "VOLVER".
string[] split_main = queHeTocado.Split('_');
string genero_main = split_main[0];
acction_main = split_main[1];
switch (genero_main)
{
case "TIENDA":
{
touch_main = true;
break;
}
case "oferta":
{
switch (acction_main)
{
case "CRUZ":
{
OFERTA.cerraroferta();
break;
}
case "REALTIENDA":
{
OFERTA.cerraroferta();
if (GESTION_JS.TUTOS)
StartCoroutine(TUTORIAL.mostrar_tuto(1, 19));
// en_realtienda toggles the store. If it is open, the saved header is restored and the store is
// hidden. If it is closed, the menu and the panel are hidden before the store is shown.
if (en_realtienda)
{
HEADER_JS.HEADER = record_header;
StartCoroutine(ocultar_realtienda());
}
else
{
StartCoroutine(sound.sonido(19));
en_realtienda = true;
if (en_menu)
StartCoroutine(ocultar_menu());
if (en_panel)
StartCoroutine(panel_JS.ocultar_panel());
StartCoroutine(mostrar_realtienda());
}

break;
}
}
// Set after the inner switch, so any "oferta" action consumes the tap, including one with no
// matching case.
touch_main = true;
break;
}
case "ADS":
{
BANNER_ADAPTER.sadmob = 1;
GAME.mostrarpause(true);
mostrarelpanel(4);
touch_main = true;
break;
}
case "TUTO":
{
TUTORIAL.clickfuera = true;
touch_main = true;
break;
}
case "TUTOEXIT":
{
TUTORIAL.ocultar_tuto();
touch_main = true;
break;
}
case "BUTTON":
{
switch (acction_main)
{
case "VERADSSESION":
{
BANNER_ADAPTER.sverbaner = false;
// Waits one tenth of a second between clearing sverbaner and raising inter, so the two flags
// change on different frames.
yield return new WaitForSeconds(0.1f);
BANNER_ADAPTER.inter = true;
PlayerPrefs.SetInt("KEY_6_4", 1);
StartCoroutine(panel_JS.ocultar_panel());
touch_main = true;
break;
}
case "VOLVER-T":
{
StartCoroutine(sound.sonido(9));
HEADER_JS.HEADER = record_header;
StartCoroutine(ocultar_realtienda());
touch_main = true;
break;
}
case "REALTIENDA":
{
if (GESTION_JS.TUTOS)
StartCoroutine(TUTORIAL.mostrar_tuto(1, 19));
// Unlike the "oferta" path, closing the store here also starts mostrar_game, and opening it hides
// only the panel, not the menu.
if (en_realtienda)
{
HEADER_JS.HEADER = record_header;
StartCoroutine(ocultar_realtienda());
StartCoroutine(mostrar_game());
}
else
{
StartCoroutine(sound.sonido(19));
en_realtienda = true;
if ((en_panel == true))
StartCoroutine(panel_JS.ocultar_panel());
StartCoroutine(mostrar_realtienda());
}

touch_main = true;
break;
}
case "SALIRPANEL":
{
PlayerPrefs.DeleteKey("NOTA_ABIERTA");
StartCoroutine(ANIMAR_BOTON_I(rayHitInfo.collider.gameObject, rayHitInfo.collider.gameObject.transform.localScale.z));
StartCoroutine(sound.sonido(9));
StartCoroutine(panel_JS.ocultar_panel());
touch_main = true;
break;
}
case "SEGUIR":
{
touch_main = true;
GAME.mostrarpause(false);
break;
}
case "VOLVER":
{
// With a non-zero GAME_ICE.status, this action only flips the pause state. With status 0, it
// animates the button and leaves the game unless the header is blocked.
if ((GAME_ICE.status != 0))
{
if (!GAME_ICE.ENPAUSE)
GAME.mostrarpause(true);
else
GAME.mostrarpause(false);
}
else
{
StartCoroutine(ANIMAR_BOTON_I(rayHitInfo.collider.gameObject, rayHitInfo.collider.gameObject.transform.localScale.z));
if (!HEADER_JS.BLOCK_HEADER)
StartCoroutine(ocultar_game());
}

touch_main = true;
break;
}
case "SOUNDGAME":
{
// Toggles by parity, then normalises the value. A stored 0 becomes 1, which is odd, so the sound
// is muted, the value is kept at 1 and the icon is drawn at alpha 0.5. A stored 1 becomes 2, which
// is even, so the sound is enabled, the value is reset to 0 and the icon alpha is 1.
VAR_STATIC.SOUNDGAME++;
if (((VAR_STATIC.SOUNDGAME %2) == 0))
{
audiogame.SetActive(true);
VAR_STATIC.SOUNDGAME = 0;
// Color is a struct, so it is copied, changed and assigned back, or the renderer would not see the
// change.
Color _sr_color_ = ((SpriteRenderer)rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
_sr_color_.a = 1;
((SpriteRenderer)rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color = _sr_color_;
}
else
{
audiogame.SetActive(false);
VAR_STATIC.SOUNDGAME = 1;
Color o_color_ = ((SpriteRenderer)rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color;
o_color_.a = 0.5f;
((SpriteRenderer)rayHitInfo.collider.gameObject.GetComponent(typeof(SpriteRenderer))).color = o_color_;
}

PlayerPrefs.SetInt("SOUNDGAME", VAR_STATIC.SOUNDGAME);
touch_main = true;
break;
}
}
// A BUTTON action with no case here leaves touch_main false, so the same tap is tried again on the
// mycamera layer.
break;
}
}
}
if (!touch_main)
{

// The second pass uses mycamera, so it hits colliders that the main camera's ray missed, or that
// it hit without consuming the tap.
ray = mycamera.ScreenPointToRay(miraton);
if (Physics.Raycast(ray, out rayHitInfo))
{
//QUE HE TOCADO
queHeTocado = RuntimeServices.op_Addition(String.Empty, rayHitInfo.collider.gameObject.name);
string[] split = queHeTocado.Split('_');
string genero = split[0];
string acction = split[1];
switch (genero)
{
// URL, FICHA and RANKING do not set touch_main, so after they run the tap also sets pulsando_ice
// at the end of the method.
case "URL":
{
if ((VAR_STATIC.IDIOMA == 1))
Application.OpenURL(VAR_STATIC.URL_BLOG_es);
else
Application.OpenURL(VAR_STATIC.URL_BLOG_en);

break;
}
case "REALTIENDA":
{
StartCoroutine(ANIMAR_BOTON_I(rayHitInfo.collider.gameObject, rayHitInfo.collider.gameObject.transform.localScale.z));
CS_ADAPTER.consume(acction);
touch_main = true;
break;
}
case "BUTTON":
{
switch (acction)
{
case "VERINFO1":
{
if ((Time.timeScale == 0))
GAME.mostrarpause(false);
StartCoroutine(TUTORIAL.mostrar_tuto_game(2));
touch_main = true;
break;
}
case "VERINFO2":
{
if ((Time.timeScale == 0))
GAME.mostrarpause(false);
StartCoroutine(TUTORIAL.mostrar_tuto_game(3));
touch_main = true;
break;
}
case "SEGUIR":
{
sound.sonidosologame(18);
touch_main = true;
GAME.mostrarpause(false);
break;
}
case "VOLVER":
{
sound.sonidosologame(18);
touch_main = true;
// On this layer, leaving the pause through VOLVER also calls gameoverjuego, which the first-pass
// VOLVER does not do.
if ((GAME_ICE.status != 0))
{
if (!GAME_ICE.ENPAUSE)
GAME.mostrarpause(true);
else
{
GAME.mostrarpause(false);
GAME.gameoverjuego();
}

}
else
{
StartCoroutine(ANIMAR_BOTON_I(rayHitInfo.collider.gameObject, rayHitInfo.collider.gameObject.transform.localScale.z));
if (!HEADER_JS.BLOCK_HEADER)
StartCoroutine(ocultar_game());
}

break;
}
}
break;
}
case "FICHA":
{
GAME_ICE.touchficha(acction);
break;
}
case "RANKING":
{
// The action text is the ranking number itself, so a name such as "RANKING_3" gives 3.
BANNER_ADAPTER.sranking = UnityBuiltins.parseInt(acction);
break;
}
case "GAME":
{
// Set before the inner switch, so every GAME action counts as handled. Unknown actions set
// pulsando_ice directly in the default case.
touch_main = true;
switch (acction)
{
case "PLAY1":
{
BANNER_ADAPTER.sverbaner = false;
if (GAME.cargar2)
{
StartCoroutine(TUTORIAL.mostrar_tuto_game(2));
GAME.cargar2 = false;
}
BANNER_ADAPTER.sunity = 1;
BANNER_ADAPTER.sadmob = 1;
LOG_A.analytics("GAME", "ICE", "PLAY1", 0);
sound.sonidosologame(18);
GAME.cargarjuego1();
break;
}
case "PLAY2":
{
BANNER_ADAPTER.sadmob = 1;
LOG_A.analytics("GAME", "ICE", "PLAY2", 0);
sound.sonidosologame(18);
GAME.cargarjuego2();
break;
}
case "CONTINUAR":
{
BANNER_ADAPTER.sverbaner = false;
sound.sonidosologame(18);
LOG_A.analytics("GAME", "ICE", "ANUNCIO", 0);
BANNER_ADAPTER.svar1 = 1;
// Waits 0.3 seconds after raising svar1 before the game resumes.
yield return new WaitForSeconds(0.3f);
GAME.continuarjuego();
break;
}
case "COMPARTE":
{
break;
}
case "VOLVER":
{
BANNER_ADAPTER.sverbaner = true;
sound.sonidosologame(18);
BANNER_ADAPTER.inter = true;
GAME.quitarjuego();
break;
}
case "ACABAR":
{
sound.sonidosologame(18);
GAME.acabar();
break;
}
default:
{
pulsando_ice = true;
break;
}
}
break;
}
}
}


// Reached when neither ray hit a consuming collider, including when both rays miss.
if (!touch_main)
pulsando_ice = true;
}
}

/// <summary>
/// Creates the panel prefab at most once, guarded by TIENES_PANEL. It parents the panel beside
/// PANEL_HERE and caches its PANEL_JS component for later show and hide calls.
/// </summary>
public virtual void cargarpanel()
{
if ((TIENES_PANEL == false))
{
TIENES_PANEL = true;
GameObject go = Instantiate(GO_PANELES, new Vector3(-5, 0, -10), Quaternion.identity);
go.transform.parent = PANEL_HERE.transform.parent;
panel_JS = (PANEL_JS)go.GetComponent("PANEL_JS");
}

}

public virtual void mostrarelpanel(int panel)
{
// Panel 9 is skipped when the app is flagged as paid. Panel 0 does not load the panel, so panel_JS
// must already exist from an earlier call.
if (((panel == 9) && (PlayerPrefs.GetInt("TIPO_APP_PAID") == 1)))
return;
BANNER_ADAPTER.sverbaner = true;
if ((panel != 0))
{
panelcargado = true;
cargarpanel();
}

StartCoroutine(panel_JS.mostrarpanel(panel));
}

/// <summary>
/// Instantiates the UI prefab once, then finds the two input fields and the canvas by name. The
/// prefab must therefore contain objects named "InputField_0", "InputField_1" and "Canvas".
/// </summary>
public virtual void CARGA_UI()
{
if ((TIENES_UI == false))
{
TIENES_UI = true;
Instantiate(GO_UI, new Vector3(4.35026f, 7.953103f, 0), Quaternion.identity);
GameObject go_a = GameObject.Find("InputField_0");
TITULO = (InputField)go_a.GetComponent("InputField");
GameObject go_i = GameObject.Find("InputField_1");
MENSAJE = (InputField)go_i.GetComponent("InputField");
CANVAS = GameObject.Find("Canvas");
}

}

/// <summary>
/// Snapshots the note into the editor fields, and the edit methods later change those fields. boo
/// marks a new note: it is stored in BD_NEW, and it skips mostrar_nota and the date display.
/// acction is parsed into OPEN.
/// </summary>
public virtual IEnumerator CARGARNOTA(NOTAS_JS JS, string acction, bool boo)
{
Debug.Log("quitar banner");
BANNER_ADAPTER.sverbaner = false;
GO_BACKEDIT.SetActive(false);
NUEVO_IMAN_custom = -1;
notas_JS = JS;
notas_JS.BD_NEW = boo;
OPEN_icono = notas_JS.BD_icono;
OPEN_hoja = notas_JS.BD_hoja;
OPEN_event = notas_JS.BD_event;
OPEN_ID_PUSH_REAL = notas_JS.ID_PUSH;
OPEN_fecha = notas_JS.BD_fecha;
OPEN_color = notas_JS.ID_COLOR;
OPEN_efecto = notas_JS.ID_EFECTO;
OPEN_COLOR_FONT = notas_JS.BD_font_color;
OPEN_font = notas_JS.BD_font;
OPEN_size = notas_JS.BD_size;
OPEN_SIZEREAL = notas_JS.size;
OPEN_alig = notas_JS.BD_alig;
ICONO_ACTUAL = notas_JS.ICONO;
ICONO_CUSTOM = notas_JS.ICONO_BOX;
ICONO_ACTUAL_IN = notas_JS.ICONO_IN;
ICONO_ACTUAL_OUT = notas_JS.ICONO_OUT;
ICONO_ANGULO = notas_JS.ANGULO;
OPEN_titulo = notas_JS.BD_titulo;
OPEN_mensaje = notas_JS.BD_mensaje;
TITULO.text = OPEN_titulo;
MENSAJE.text = OPEN_mensaje;
ITITULO = OPEN_titulo;
IMENSAJE = OPEN_mensaje;
OPEN = UnityBuiltins.parseInt(acction);
notas_JS.Colorfont(GO_COLORFUENT);
FONT_COLOR(false);
if ((boo == false))
{
StartCoroutine(mostrar_nota());
// Gives mostrar_nota a tenth of a second to start before the date row is laid out.
yield return new WaitForSeconds(0.1f);
mostrar_fecha();
}

((SpriteRenderer)GO_ALIGN.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, RuntimeServices.op_Addition("a_align", ((object)(OPEN_alig + 1))));
if ((OPEN_icono == 0))
GO_VERIMAN.SetActive(true);
else
GO_VERIMAN.SetActive(false);

yield break;
}

/// <summary>
/// The literal string "NULL" in OPEN_event means the note has no event. The two layouts set here
/// match the end positions that animarevento reaches, so the row can slide between them.
/// </summary>
public virtual void mostrar_fecha()
{
if (OPEN_event == "NULL")
{
showevento = false;
GO_SHOW_EVENT.SetActive(false);
}
else
{
showevento = true;
GO_SHOW_EVENT.SetActive(true);
}

if ((showevento == false))
{
TB_fecha.newtextolite(OPEN_fecha, String.Empty);
Vector3 _BOX_SHOW_EVENT_center_ = BOX_SHOW_EVENT.center;
// With no event, the hit box is centred at x -3.16 and is 8 wide, and the row rests at x 21.4.
// With an event, the box is centred at 4 and is 12 wide, and the row rests at x 20.4.
_BOX_SHOW_EVENT_center_.x = (float)(-3.56 + 0.4f);
BOX_SHOW_EVENT.center = _BOX_SHOW_EVENT_center_;
Vector3 _BOX_SHOW_EVENT_size_ = BOX_SHOW_EVENT.size;
_BOX_SHOW_EVENT_size_.x = 8;
BOX_SHOW_EVENT.size = _BOX_SHOW_EVENT_size_;
Vector3 _GO_SHOW_EVENT_transform_position_ = GO_SHOW_EVENT.transform.position;
_GO_SHOW_EVENT_transform_position_.x = 21.4f;
GO_SHOW_EVENT.transform.position = _GO_SHOW_EVENT_transform_position_;
}
else
{
// The leading spaces shift the event text to the right inside the row.
TB_fecha.newtextolite(RuntimeServices.op_Addition("      ", OPEN_event), String.Empty);
Vector3 _BOX_SHOW_EVENT_center__0 = BOX_SHOW_EVENT.center;
_BOX_SHOW_EVENT_center__0.x = 4;
BOX_SHOW_EVENT.center = _BOX_SHOW_EVENT_center__0;
Vector3 _BOX_SHOW_EVENT_size__0 = BOX_SHOW_EVENT.size;
_BOX_SHOW_EVENT_size__0.x = 12;
BOX_SHOW_EVENT.size = _BOX_SHOW_EVENT_size__0;
Vector3 _GO_SHOW_EVENT_transform_position__0 = GO_SHOW_EVENT.transform.position;
_GO_SHOW_EVENT_transform_position__0.x = 20.4f;
GO_SHOW_EVENT.transform.position = _GO_SHOW_EVENT_transform_position__0;
}

TB_fecha.mifuente2(1, COLOR_ARRAY.SELECTFONT(OPEN_COLOR_FONT, OPEN_color));
}

/// <summary>
/// Builds an ease-in-out curve from ini to fin over time 0 to 1 and also stores it in curvarun.
/// Mode 0 adds a 10% dip and overshoot. For example, with ini 21.4 and fin 20.4, a_a is -0.1, so
/// the keys are 21.5 at 0.1 and 20.3 at 0.9. Mode 1 adds only a 2% overshoot at 0.75, and mode 2
/// leaves the curve plain.
/// </summary>
public virtual AnimationCurve crearcurva(float ini, float fin, int modo)
{
float a_a = default(float);
AnimationCurve curva = AnimationCurve.EaseInOut(0, ini, 1, fin);
switch (modo)
{
case 0:
{
a_a = ((fin - ini) * 0.1f);
curva.AddKey(0.1f, ini - a_a);
curva.AddKey(0.9f, fin + a_a);
break;
}
case 1:
{
a_a = ((fin - ini) * 0.02f);
curva.AddKey(0.75f, fin + a_a);
break;
}
case 2:
{
break;
}
}
curvarun = curva;
return curva;
}

/// <summary>
/// Slides the date row between its two layouts and flips showevento. The text is blanked during the
/// slide, and the collider and text for the new state are set only after the loop ends.
/// </summary>
public virtual IEnumerator animarevento()
{
float a_a = default(float);
if ((showevento == false))
{
curvarun = crearcurva(21.4f, 20.4f, 0);
TB_fecha.newtextolite(String.Empty, String.Empty);
a_a = 0;
// Steps the curve by 0.05 every 0.01 seconds. The bound of 1.05 lets the last sample reach the
// curve's end despite float drift.
while (a_a <= 1.05)
{
yield return new WaitForSeconds(0.01f);
Vector3 _GO_SHOW_EVENT_transform_position__0 = GO_SHOW_EVENT.transform.position;
_GO_SHOW_EVENT_transform_position__0.x = curvarun.Evaluate(a_a);
GO_SHOW_EVENT.transform.position = _GO_SHOW_EVENT_transform_position__0;
a_a += 0.05f;
}

Vector3 _BOX_SHOW_EVENT_center_ = BOX_SHOW_EVENT.center;
_BOX_SHOW_EVENT_center_.x = 4;
BOX_SHOW_EVENT.center = _BOX_SHOW_EVENT_center_;
Vector3 _BOX_SHOW_EVENT_size_ = BOX_SHOW_EVENT.size;
_BOX_SHOW_EVENT_size_.x = 12;
BOX_SHOW_EVENT.size = _BOX_SHOW_EVENT_size_;
TB_fecha.newtextolite(RuntimeServices.op_Addition("      ", OPEN_event), String.Empty);
TB_fecha.mifuente2(1, COLOR_ARRAY.SELECTFONT(OPEN_COLOR_FONT, OPEN_color));
showevento = true;
}
else
{
curvarun = crearcurva(20.4f, 21.4f, 0);
TB_fecha.newtextolite(String.Empty, String.Empty);
a_a = 0;
while (a_a <= 1.05)
{
Debug.Log(RuntimeServices.op_Addition((object)GO_SHOW_EVENT.transform.position.x, String.Empty));
yield return new WaitForSeconds(0.01f);
Vector3 _GO_SHOW_EVENT_transform_position__3 = GO_SHOW_EVENT.transform.position;
_GO_SHOW_EVENT_transform_position__3.x = curvarun.Evaluate(a_a);
GO_SHOW_EVENT.transform.position = _GO_SHOW_EVENT_transform_position__3;
a_a += 0.05f;
}

Vector3 _BOX_SHOW_EVENT_center__4 = BOX_SHOW_EVENT.center;
_BOX_SHOW_EVENT_center__4.x = (float)(-3.56 + 0.4f);
BOX_SHOW_EVENT.center = _BOX_SHOW_EVENT_center__4;
Vector3 _BOX_SHOW_EVENT_size__4 = BOX_SHOW_EVENT.size;
_BOX_SHOW_EVENT_size__4.x = 8;
BOX_SHOW_EVENT.size = _BOX_SHOW_EVENT_size__4;
TB_fecha.newtextolite(OPEN_fecha, String.Empty);
TB_fecha.mifuente2(1, COLOR_ARRAY.SELECTFONT(OPEN_COLOR_FONT, OPEN_color));
showevento = false;
}

yield break;
}

/// <summary>
/// The main camera is tried first. On mycamera, objects tagged "animable2" respond only while
/// OPEN_icono_2 is 0.
/// </summary>
public virtual void input_animar()
{
ray_animar = Camera.main.ScreenPointToRay(miraton);
if (Physics.Raycast(ray_animar, out rayHitInfo_animar))
{
ANIMAR_ACCION(rayHitInfo_animar.collider.gameObject);
}
else
{
ray_animar = mycamera.ScreenPointToRay(miraton);
if (Physics.Raycast(ray_animar, out rayHitInfo_animar))
{
if ((rayHitInfo_animar.collider.gameObject.tag == "animable2"))
{
if ((OPEN_icono_2 == 0))
ANIMAR_ACCION(rayHitInfo_animar.collider.gameObject);
}
else
{
ANIMAR_ACCION(rayHitInfo_animar.collider.gameObject);
}

}

}

}

/// <summary>
/// tocando holds the name of the enlarged object and TEMP_tocando holds the object. When another
/// object is already held, this call only shrinks that object and points TEMP_tocando at the new
/// one. Touching the same name again shrinks the held object.
/// </summary>
public virtual void ANIMAR_ACCION(GameObject GO)
{
if ((GO.tag == "animable") || (GO.tag == "animable2"))
{
if ((tocando != GO.name))
{
if ((TEMP_tocando != null))
{
StartCoroutine(ANIMAR_BOTON_E(TEMP_tocando, TEMP_tocando.transform.localScale.z));
}
else
{
tocando = RuntimeServices.op_Addition(String.Empty, GO.name);
StartCoroutine(ANIMAR_BOTON_A(GO, GO.transform.localScale.z));
}

TEMP_tocando = GO;
}
else
{
StartCoroutine(ANIMAR_BOTON_E(TEMP_tocando, TEMP_tocando.transform.localScale.z));
}

}

}

/// <summary>
/// Uses localScale.z as the base size, so it expects uniformly scaled buttons. It scales x and y by
/// curva_i, then clears both tocando fields so the next touch starts fresh.
/// </summary>
public virtual IEnumerator ANIMAR_BOTON_I(GameObject GO, float tamano)
{
Debug.Log(RuntimeServices.op_Addition("ANIMAR_BOTON_I", GO.name));
float x = tamano;
float COUNT = 0;
while (COUNT <= 1.05)
{
yield return new WaitForSeconds(0.005f);
Vector3 _GO_transform_localScale_ = GO.transform.localScale;
_GO_transform_localScale_.x = x * curva_i.Evaluate(COUNT);
GO.transform.localScale = _GO_transform_localScale_;
Vector3 _GO_transform_localScale__0 = GO.transform.localScale;
_GO_transform_localScale__0.y = x * curva_i.Evaluate(COUNT);
GO.transform.localScale = _GO_transform_localScale__0;
COUNT += 0.05f;
}

TEMP_tocando = null;
tocando = null;

yield break;
}

public virtual IEnumerator ANIMAR_BOTON_A(GameObject GO, float tamano)
{
float x = tamano;
// Grows the button to 1.4 times its size, for example from 0.6 to 0.84, in steps of 0.1.
float x2 = tamano * 1.4f;
float COUNT = 0;
while (COUNT <= 1.1)
{
yield return new WaitForSeconds(0.005f);
Vector3 _GO_transform_localScale_ = GO.transform.localScale;
_GO_transform_localScale_.x = Mathf.Lerp(x, x2, curva_a.Evaluate(COUNT));
GO.transform.localScale = _GO_transform_localScale_;
Vector3 _GO_transform_localScale__0 = GO.transform.localScale;
_GO_transform_localScale__0.y = Mathf.Lerp(x, x2, curva_a.Evaluate(COUNT));
GO.transform.localScale = _GO_transform_localScale__0;
COUNT += 0.1f;
}

yield break;
}

public virtual IEnumerator ANIMAR_BOTON_E(GameObject GO, float tamano)
{
if ((GO != null))
{
// The reverse of ANIMAR_BOTON_A, going from 1.4 times back to the base size, in coarser steps of
// 0.2. A null object is ignored.
float x = tamano * 1.4f;
float x2 = tamano;
float COUNT = 0;
while (COUNT < 1.2)
{
yield return new WaitForSeconds(0.005f);
Vector3 _GO_transform_localScale_ = GO.transform.localScale;
_GO_transform_localScale_.x = Mathf.Lerp(x, x2, curva_a.Evaluate(COUNT));
GO.transform.localScale = _GO_transform_localScale_;
Vector3 _GO_transform_localScale__0 = GO.transform.localScale;
_GO_transform_localScale__0.y = Mathf.Lerp(x, x2, curva_a.Evaluate(COUNT));
GO.transform.localScale = _GO_transform_localScale__0;
COUNT += 0.2f;
}

}

yield break;
}

public virtual IEnumerator ANIMAR_BOTON_NO(GameObject GO, float tamano, float z)
{
// Runs the press animation on the z size while shaking localPosition.x between 0.98 and 1.02 times
// tamano along curva_no. animar_no stays true while the shake runs.
StartCoroutine(ANIMAR_BOTON_I(GO, z));
animar_no = true;
float x = tamano * 0.98f;
float x2 = tamano * 1.02f;
float a_a = 0;
while (a_a < 1)
{
yield return new WaitForSeconds(0.01f);
Vector3 _GO_transform_localPosition_ = GO.transform.localPosition;
_GO_transform_localPosition_.x = Mathf.Lerp(x, x2, curva_no.Evaluate(a_a));
GO.transform.localPosition = _GO_transform_localPosition_;
a_a += 0.03f;
}

animar_no = false;
yield break;
}

public virtual void reiniciaredit()
{
// The font menu is closed and its two parts are returned to x 3 and x 2 only when it was open. The
// mode flags are cleared in every case.
if (en_fuente)
{
OBJECT_FUENTE.SetActive(false);
GO_M_FUENTE_SCORE.SetActive(false);
GO_M_FUENTE.SetActive(false);
Vector3 _GO_M_FUENTE_SCORE_transform_localPosition_ = GO_M_FUENTE_SCORE.transform.localPosition;
_GO_M_FUENTE_SCORE_transform_localPosition_.x = 3;
GO_M_FUENTE_SCORE.transform.localPosition = _GO_M_FUENTE_SCORE_transform_localPosition_;
Vector3 _GO_M_FUENTE_transform_localPosition_ = GO_M_FUENTE.transform.localPosition;
_GO_M_FUENTE_transform_localPosition_.x = 2;
GO_M_FUENTE.transform.localPosition = _GO_M_FUENTE_transform_localPosition_;
en_fuente = false;
font = false;
}

chosen = false;
en_imanes = false;
en_fuente = false;
en_hojas = false;
}

public virtual void FONT_COLOR(bool boo)
{
if (boo)
notas_JS.BD_font_color = (notas_JS.BD_font_color + 1) % 14;
Debug.Log(RuntimeServices.op_Addition("COLOR ", ((object)notas_JS.BD_font_color)));
OPEN_COLOR_FONT = notas_JS.BD_font_color;
notas_JS.Colorfont(GO_COLORFUENT);
TB_fecha.mifuente2(1, COLOR_ARRAY.SELECTFONT(notas_JS.BD_font_color, notas_JS.ID_COLOR));
}

public virtual void FONT_alig()
{
// Cycles through 4 alignments. The note and the OPEN copy are advanced separately, so they must
// start equal to stay in step.
notas_JS.BD_alig = (notas_JS.BD_alig + 1) % 4;
OPEN_alig = (OPEN_alig + 1) % 4;
((SpriteRenderer)GO_ALIGN.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, RuntimeServices.op_Addition("a_align", ((object)(OPEN_alig + 1))));
}

/// <summary>
/// Adds a signed step, and no range is applied here.
/// </summary>
public virtual void FONT_size(int size) => notas_JS.BD_size = notas_JS.BD_size + size;

public virtual void FONT_cambiar(int id_font)
{
notas_JS.BD_font = id_font;
OPEN_font = id_font;
}

public virtual void HOJA_cambiar(int id_hoja)
{
// Keeps the sign of the current sheet, with 0 counted as negative. For example, with OPEN_hoja at
// -3 or 0 and id_hoja 5, the result is -5.
if ((OPEN_hoja > 0))
{
notas_JS.BD_hoja = id_hoja;
OPEN_hoja = id_hoja;
}
else
{
notas_JS.BD_hoja = id_hoja * -1;
OPEN_hoja = id_hoja * -1;
}

}

public virtual void IMAM_cambiar_b(int id_iman, Vector3 pos_new)
{
float escala = 0.6f;
OPEN_icono_2 = id_iman;
if ((id_iman == 0))
{
((SpriteRenderer)ICONO_ACTUAL.GetComponent(typeof(SpriteRenderer))).sprite = null;
}

// Ids below 499 use the atlas sprite "i" plus the id at scale 0.6. Higher ids use the sprite
// "CUSTOM_" plus the id at scale 0.44.
if ((id_iman < 499))
{
((SpriteRenderer)ICONO_ACTUAL.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(OPEN_icono_2, 0, RuntimeServices.op_Addition("i", ((object)OPEN_icono_2)));
escala = 0.6f;
}
else
{
((SpriteRenderer)ICONO_ACTUAL.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_SOLO_S(RuntimeServices.op_Addition("CUSTOM_", ((object)OPEN_icono_2)));
escala = 0.44f;
}

ICONO_ACTUAL.transform.localScale = new Vector3(escala, escala, escala);
notas_JS.BD_icono = OPEN_icono_2;
OPEN_icono = OPEN_icono_2;
}

}
