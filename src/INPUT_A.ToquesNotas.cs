public partial class INPUT_A : UnityEngine.MonoBehaviour {
    internal sealed partial class input_down_generator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds> {
        internal sealed partial class input_down_enumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator {
            /// <summary>
            /// Runs one step of the tap handler. State 0 starts a new tap at the first raycast,
            /// state 1 means the handler has finished, and states 2 to 11 resume after a
            /// WaitForSeconds. The number passed to Yield is the case the next MoveNext enters. A
            /// new Yield therefore needs a matching case here, and a helper that ends in
            /// segundo_toque or terminar.
            /// </summary>
            public override bool MoveNext() {
                switch (_state) {
                // State 0 is a fresh start: leaving the switch leads into the Camera.main raycast
                // below.
                case 0:
                    break;
                // terminar moves the enumerator into state 1 through YieldDefault(1), so any later
                // step reports that the coroutine is over.
                case 1:
                    return false;
                // Resume states map to first-pass cases: 2 is VERADSSESION, 3 DELE, 4 GUARDARIMAN
                // polling, 5 NEW, 6 NOOKPANEL with the picker, 7 RECORTA, 8 the OKPANEL delete-all
                // path, 9 the OKPANEL event push, 10 SONIDO and 11 the custom magnet polling.
                case 2:
                    return tras_verads();
                case 3:
                    return tras_borrar();
                case 4:
                    return esperar_guardariman();
                case 5:
                    return tras_nueva();
                case 6:
                    return tras_nookpanel();
                case 7:
                    return tras_recorta();
                case 8:
                    return tras_borrartodo();
                case 9:
                    return tras_push();
                case 10:
                    return tras_sonido();
                case 11:
                    return esperar_custom();
                }
                // touch_main marks the tap as handled. It starts false so that, if no case claims the
                // hit, segundo_toque runs a second raycast through owner.mycamera.
                touch_main = false;
                // The first pass casts from Camera.main, and the second pass in segundo_toque uses
                // owner.mycamera. The two cameras can see different colliders.
                owner.ray = UnityEngine.Camera.main.ScreenPointToRay((UnityEngine.Vector3)owner.miraton);
                // The ray and hit are stored on owner, and every case below reads the tapped
                // collider from owner.rayHitInfo. segundo_toque overwrites both when it casts
                // again.
                if (!UnityEngine.Physics.Raycast(owner.ray, out owner.rayHitInfo))
                {
                    return segundo_toque();
                }
                // The empty-string concatenation turns the hit GameObject's name into the routing
                // key, for example "BUTTON_SAVE" or "FRIGO_3".
                owner.queHeTocado = ""+owner.rayHitInfo.collider.gameObject.name;
                // Split needs at least one "_" in the name, or split_main[1] throws. Only the first
                // two pieces are read, so "BUTTON_SAVE_X" acts as "BUTTON_SAVE".
                split_main = owner.queHeTocado.Split(new char[] {
                    "_"[0]
                });
                // genero_main picks the outer case and accion_main is either the inner button name
                // or a numeric argument. "FRIGO_3" gives kind FRIGO and argument "3".
                genero_main = split_main[0];
                accion_main = split_main[1];
                caso_main = genero_main;
                // Each case that sets touch_main = true stops the second pass. A case that leaves
                // touch_main false lets the same tap fall through to segundo_toque.
                switch (caso_main) {
                // Taps on HEADER, TIENDA, FOTOMARCADA and MENU_FONDO colliders are only claimed.
                // They do nothing except keep the second pass from running.
                case "HEADER":
                    touch_main = true;
                    break;
                // The argument is parsed as an integer and stored in VAR_STATIC.FRIGO. It is saved
                // under the "FRIGO" PlayerPrefs key and passed to GESTION_JS.guardarcambiosmenu
                // together with 3. For "FRIGO_2" the stored value is 2.
                case "FRIGO":
                    owner.StartCoroutine(sound.sonido(18));
                    // ANIMAR_BOTON_I gets the hit object and its current localScale.z. The same
                    // press-animation call recurs in most button cases below.
                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                    VAR_STATIC.FRIGO = UnityScript.Lang.UnityBuiltins.parseInt(accion_main);
                    UnityEngine.PlayerPrefs.SetInt("FRIGO", VAR_STATIC.FRIGO);
                    owner.StartCoroutine(GESTION_JS.guardarcambiosmenu(VAR_STATIC.FRIGO,3));
                    touch_main = true;
                    break;
                // Argument "0" focuses TITULO and "1" focuses MENSAJE. Each first deactivates the
                // other field, so only one field is active at a time.
                case "InputField":
                    // During the tutorial, the tutorial is hidden and TITULO is focused before the
                    // checks below, whichever field was tapped.
                    if (INPUT_A.en_tuto) {
                        owner.TUTORIAL.ocultar_tuto();
                        owner.MENSAJE.DeactivateInputField();
                        owner.TITULO.ActivateInputField();
                    }
                    // Both sides are rounded to one decimal: owner.mi_y against the pointer height
                    // as a fraction of the screen. On a 1000 px screen with the pointer at y =
                    // 430, the right side is round(4.3)/10 = 0.4. An mi_y of 0.42 then matches,
                    // and 0.46, which rounds to 0.5, does not. An mi_y of 0 always passes.
                    if ((UnityEngine.Mathf.Round((owner.mi_y * 10))/10)==(UnityEngine.Mathf.Round((((UnityEngine.Input.mousePosition.y / UnityEngine.Screen.height) * 10))/10))|| owner.mi_y==0) {
                        // A Screen.sleepTimeout of -1 is Unity's SleepTimeout.NeverSleep, so from
                        // here on the device screen does not dim by itself.
                        UnityEngine.Screen.sleepTimeout = -1;
                        if (accion_main=="0") {
                            owner.MENSAJE.DeactivateInputField();
                            owner.TITULO.ActivateInputField();
                        }
                        if (accion_main=="1") {
                            owner.TITULO.DeactivateInputField();
                            owner.MENSAJE.ActivateInputField();
                        }
                    }
                    // touch_main is set even when the height check fails, so the tap is consumed
                    // either way.
                    touch_main = true;
                    break;
                // The language index comes from the name. GESTION_JS.cargarString runs only when
                // the index actually changes, so tapping the current language again only plays the
                // sound and animation and closes the panel.
                case "IDIOMA":
                    sound.sonidosolo(25);
                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                    if (VAR_STATIC.IDIOMA != UnityScript.Lang.UnityBuiltins.parseInt(accion_main)) {
                        VAR_STATIC.IDIOMA = UnityScript.Lang.UnityBuiltins.parseInt(accion_main);
                        GESTION_JS.cargarString();
                    }
                    owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                    touch_main = true;
                    break;
                // Sets VAR_STATIC.FONT from the argument and closes the panel. Outside the menu it
                // also clears chosen, closes the edit view, saves the value under "FONT" and
                // reloads the open note's date and text. Inside the menu the value is set but not
                // saved by this case.
                case "TECLADO":
                    sound.sonidosolo(25);
                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                    if (VAR_STATIC.FONT != UnityScript.Lang.UnityBuiltins.parseInt(accion_main)) VAR_STATIC.FONT = UnityScript.Lang.UnityBuiltins.parseInt(accion_main);
                    owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                    if (!INPUT_A.en_menu) {
                        INPUT_A.chosen = false;
                        owner.StartCoroutine(owner.ocultar_editar());
                        UnityEngine.PlayerPrefs.SetInt("FONT", VAR_STATIC.FONT);
                        owner.mostrar_fecha();
                        // recargartexto is called on the static INPUT_A.notas_JS, the note
                        // reference that the ARCHIVO path in the second pass also assigns.
                        INPUT_A.notas_JS.recargartexto();
                    }
                    touch_main = true;
                    break;
                case "TIENDA":
                    touch_main = true;
                    break;
                // Sets TUTORIAL.clickfuera and consumes the tap. The flag is left for the tutorial
                // object to act on.
                case "TUTO":
                    owner.TUTORIAL.clickfuera = true;
                    touch_main = true;
                    break;
                case "TUTONEXT":
                    // The tutorial page number comes from the collider name.
                    if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,UnityScript.Lang.UnityBuiltins.parseInt(accion_main)));
                    touch_main = true;
                    break;
                // TUTOEXIT and TUTOVALORAR both hide the tutorial. TUTOVALORAR also opens
                // VAR_STATIC.URL_MARKET through Application.OpenURL.
                case "TUTOEXIT":
                    owner.TUTORIAL.ocultar_tuto();
                    touch_main = true;
                    break;
                case "TUTOVALORAR":
                    owner.TUTORIAL.ocultar_tuto();
                    UnityEngine.Application.OpenURL(VAR_STATIC.URL_MARKET);
                    touch_main = true;
                    break;
                // The argument has the form "ITEM-COST". "3-150" gives id_item 3 and coste 150 on
                // panel type 4. cargarpanel runs before the fields are written and
                // mostrarelpanel(0) after, so the panel opens with the values already set. An
                // argument without "-" makes tienda[1] throw.
                case "COSTEFRIGO":
                    owner.cargarpanel();
                    owner.tienda = accion_main.Split(new char[] {
                        "-"[0]
                    });
                    owner.panel_JS.tipo = 4;
                    owner.panel_JS.coste = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[1]);
                    owner.panel_JS.id_item = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[0]);
                    owner.mostrarelpanel(0);
                    touch_main = true;
                    break;
                // Passes the parsed argument to CODE_JS through the static CLIC field, with the
                // click sound and animation.
                case "IMANCODE":
                    sound.sonidosolo(25);
                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                    CODE_JS.CLIC = UnityScript.Lang.UnityBuiltins.parseInt(accion_main);
                    touch_main = true;
                    break;
                // Only CRUZ and REALTIENDA are handled. Any other oferta argument still consumes
                // the tap, because touch_main is set after the inner switch.
                case "oferta":
                    boton_oferta_main = accion_main;
                    switch (boton_oferta_main) {
                    case "CRUZ":
                        owner.OFERTA.cerraroferta();
                        break;
                    // The same toggle as BUTTON_REALTIENDA below, but it first closes the offer.
                    // If the store is open, it restores the saved header and hides the store.
                    // Otherwise it sets en_realtienda, closes the menu or panel when either is
                    // showing, and shows the store.
                    case "REALTIENDA":
                        owner.OFERTA.cerraroferta();
                        if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,19));
                        if (INPUT_A.en_realtienda) {
                            // owner.record_header is the header value put back whenever the store
                            // is left, here and in VOLVER-T.
                            HEADER_JS.HEADER = owner.record_header;
                            owner.StartCoroutine(owner.ocultar_realtienda());
                        }
                        else {
                                owner.StartCoroutine(sound.sonido(19));
                            INPUT_A.en_realtienda = true;
                            if (INPUT_A.en_menu) owner.StartCoroutine(owner.ocultar_menu());
                            if (INPUT_A.en_panel) owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                            owner.StartCoroutine(owner.mostrar_realtienda());
                        }
                        break;
                    }
                    touch_main = true;
                    break;
                // Sets BANNER_ADAPTER.sadmob to 1 and opens panel 4. The REF button sets the same
                // flag.
                case "ADS":
                    global::BANNER_ADAPTER.sadmob = 1;
                    owner.mostrarelpanel(4);
                    touch_main = true;
                    break;
                // Ignored entirely while owner.estaeditando() returns true, apart from still
                // claiming the tap. Otherwise it may first show panel 9 for a pending
                // VAR_STATIC.RED value, then toggles the magnet picker.
                case "ICONONOTA":
                    if (!owner.estaeditando()) {
                        // In the tutorial with TUTOS on, step 4 is shown instead of panel 9. With
                        // TUTOS off, panel 9 opens only when RED is 2. Outside the tutorial, panel
                        // 9 opens for any RED other than -1. Wherever RED is read, it is reset to
                        // -1, so each pending value is handled once.
                        if (INPUT_A.en_tuto) {
                            if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,4));
                            else if (VAR_STATIC.RED != -1) {
                                PANEL_JS.tipored = VAR_STATIC.RED;
                                if (PANEL_JS.tipored == 2) owner.mostrarelpanel(9);
                                VAR_STATIC.RED = -1;
                            }
                        }
                        else if (VAR_STATIC.RED != -1) {
                            PANEL_JS.tipored = VAR_STATIC.RED;
                            owner.mostrarelpanel(9);
                            VAR_STATIC.RED = -1;
                        }
                        owner.GO_BACKEDIT.SetActive(true);
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        // The else pairs with the inner if. With a note open and the archive not
                        // showing, the first tap sets chosen and shows the magnets, and the next
                        // tap clears chosen and closes the edit view. With OPEN at 0 or en_archivo
                        // set, neither branch runs.
                        if (INPUT_A.OPEN!=0 && !INPUT_A.en_archivo) if (!INPUT_A.chosen) {
                            INPUT_A.chosen = true;
                            owner.StartCoroutine(owner.mostrar_imanes());
                        }
                        else {
                            INPUT_A.chosen = false;
                            owner.StartCoroutine(owner.ocultar_editar());
                        }
                    }
                    touch_main = true;
                    break;
                // Each argument sets MENU_JS.CARGANDOMENU to its own code or raises REVOKE:
                // HEADERSAVE 1, SAVE 2, SAVE1 3, HEADERLOAD 4, LOAD 5, LOAD1 6. An unlisted
                // argument leaves touch_main false, so the tap goes on to the second pass.
                case "BACKUP":
                    boton_backup_main = accion_main;
                    switch (boton_backup_main) {
                    case "HEADERSAVE":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.CARGANDOMENU = 1;
                        touch_main = true;
                        break;
                    case "HEADERLOAD":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.CARGANDOMENU = 4;
                        touch_main = true;
                        break;
                    case "SAVE":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.CARGANDOMENU = 2;
                        touch_main = true;
                        break;
                    case "SAVE1":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.CARGANDOMENU = 3;
                        touch_main = true;
                        break;
                    case "LOAD":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.CARGANDOMENU = 5;
                        touch_main = true;
                        break;
                    case "LOAD1":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.CARGANDOMENU = 6;
                        touch_main = true;
                        break;
                    case "REVOKE":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        MENU_JS.REVOKE = true;
                        touch_main = true;
                        break;
                    }
                    break;
                case "FOTOMARCADA":
                    touch_main = true;
                    break;
                // The main button router. Cases that return Yield hand the rest of their work to a
                // tras_ helper. An unlisted argument leaves touch_main false.
                case "BUTTON":
                    boton_main = accion_main;
                    switch (boton_main) {
                    // Clears BANNER_ADAPTER.sverbaner, then waits 0.1 s before tras_verads
                    // finishes the case in state 2.
                    case "VERADSSESION":
                        global::BANNER_ADAPTER.sverbaner = false;
                        return Yield(2, new UnityEngine.WaitForSeconds(0.1f));
                    case "FORMATOTEXT":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        PANEL_JS.formatte = true;
                        touch_main = true;
                        break;
                    case "DELETEALL":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(2));
                        if (INPUT_A.en_tuto) owner.TUTORIAL.ocultar_tuto();
                        owner.mostrarelpanel(1);
                        touch_main = true;
                        break;
                    // Deletes the open note. It decrements the archive count, starts
                    // GESTION_JS.BORRARONE with the note's id_bd, orden and BD_hoja, records the
                    // orden in borrada and starts the delete animation. After one second
                    // tras_borrar closes the view and counts the deletion.
                    case "DELE":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (INPUT_A.en_tuto) owner.TUTORIAL.ocultar_tuto();
                        owner.StartCoroutine(sound.sonido(21));
                        // The toast text is entry 9 of the GESTION_JS.IDIOM string table. The
                        // other toasts in this file index the same table.
                        Toast.Add_msg_id(GESTION_JS.IDIOM[9]);
                        notas_constructor.num_arch--;
                        owner.StartCoroutine(GESTION_JS.BORRARONE(INPUT_A.notas_JS.id_bd,INPUT_A.notas_JS.orden,INPUT_A.notas_JS.BD_hoja));
                        INPUT_A.borrada = INPUT_A.notas_JS.orden;
                        owner.StartCoroutine(INPUT_A.notas_JS.animar_borrar_unanota());
                        return Yield(3, new UnityEngine.WaitForSeconds(1));
                    // Moves the open archived note back to the notes. num_arch drops and num_note
                    // rises. The object is renamed NOTE_<id_bd>, reparented beside NOTAS_HERE,
                    // given BD_TIPO 0, a fresh novedad value and orden 1. While
                    // HEADER_JS.BLOCK_HEADER is set only the animation runs, but the tap is still
                    // consumed.
                    case "RECO":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            // MOVE_A and MOVE_D are zeroed before the note changes list.
                            INPUT_A.MOVE_A = 0;
                            INPUT_A.MOVE_D = 0;
                            if (INPUT_A.en_tuto) owner.TUTORIAL.ocultar_tuto();
                            // capturar_W receives every stored field of the note while they still
                            // hold the archived values, before the name, parent and order change
                            // below.
                            owner.WIDGET.capturar_W(INPUT_A.notas_JS.id_bd,INPUT_A.notas_JS.BD_titulo,INPUT_A.notas_JS.BD_mensaje,INPUT_A.notas_JS.BD_hoja,INPUT_A.notas_JS.BD_icono,INPUT_A.notas_JS.ID_COLOR,INPUT_A.notas_JS.BD_font,INPUT_A.notas_JS.BD_font_color,INPUT_A.notas_JS.BD_alig);
                            Toast.Add_msg_id(GESTION_JS.IDIOM[60]);
                            owner.StartCoroutine(sound.sonido(20));
                            notas_constructor.num_arch--;
                            INPUT_A.borrada = INPUT_A.notas_JS.orden;
                            INPUT_A.n_borrado++;
                            INPUT_A.notas_JS.name = "NOTE_" + INPUT_A.notas_JS.id_bd;
                            // GESTION_JS.recuperar is started with the old orden, which is read
                            // here before orden is reset to 1 a few lines below. Reversing these
                            // steps would pass 1 instead.
                            owner.StartCoroutine(GESTION_JS.recuperar(INPUT_A.notas_JS.id_bd,INPUT_A.notas_JS.orden));
                            INPUT_A.notas_JS.transform.parent = owner.NOTAS_HERE.transform.parent;
                            // n_nueva is incremented before it is copied, so the restored note
                            // gets the newest novedad value. With n_nueva at 7, the note gets 8.
                            notas_constructor.n_nueva++;
                            INPUT_A.notas_JS.BD_TIPO = 0;
                            INPUT_A.notas_JS.novedad = notas_constructor.n_nueva;
                            notas_constructor.num_note++;
                            INPUT_A.notas_JS.oldorden = 1;
                            INPUT_A.notas_JS.orden = 1;
                            owner.StartCoroutine(owner.ocultar_nota_arch());
                            INPUT_A.OPEN = 0;
                        }
                        touch_main = true;
                        break;
                    // Leaves the magnet editor unless the header is blocked or PIXEL_INPUT.bloqueo
                    // is set. edit_id and old_id return to -1, HEADER becomes 2 and the custom
                    // view hides. sverbaner is cleared in every case.
                    case "VOLVERIMAN":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER && !PIXEL_INPUT.bloqueo) {
                            owner.StartCoroutine(sound.sonido(2));
                            PIXEL_INPUT.edit_id = -1;
                            PIXEL_INPUT.old_id = -1;
                            HEADER_JS.HEADER = 2;
                            owner.StartCoroutine(owner.ocultar_custom());
                        }
                        global::BANNER_ADAPTER.sverbaner = false;
                        touch_main = true;
                        break;
                    // Requests a save by setting PIXEL_INPUT.GUARDAR and clearing GUARDANDOIMAN,
                    // then waits through esperar_guardariman until GUARDANDOIMAN turns true. When
                    // bloqueo is set, only sverbaner is cleared and the tap is consumed.
                    case "GUARDARIMAN":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!PIXEL_INPUT.bloqueo) {
                            PIXEL_INPUT.GUARDANDOIMAN = false;
                            PIXEL_INPUT.GUARDAR = true;
                            ya = null;
                            // Called directly, so the first check runs in this same step. If
                            // GUARDANDOIMAN is still false, it yields 0.2 s with state 4.
                            return esperar_guardariman();
                        }
                        global::BANNER_ADAPTER.sverbaner = false;
                        touch_main = true;
                        break;
                    // Opens panel 5 with the click sound, hiding the tutorial first, unless
                    // PIXEL_INPUT.bloqueo is set.
                    case "RESET":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!PIXEL_INPUT.bloqueo) {
                            sound.sonidosolo(25);
                            if (INPUT_A.en_tuto) owner.TUTORIAL.ocultar_tuto();
                            owner.mostrarelpanel(5);
                        }
                        touch_main = true;
                        break;
                    // Eraser mode sets color_select to 16 and GOMA to true. A PIXELCOLOR tap in
                    // the second pass clears GOMA and picks a color again.
                    case "GOMA":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!PIXEL_INPUT.bloqueo) {
                            sound.sonidosolo(25);
                            PIXEL_INPUT.color_select = 16;
                            PIXEL_INPUT.GOMA = true;
                        }
                        touch_main = true;
                        break;
                    // Skips the tutorial through TUTORIAL.omitir_tuto.
                    case "NOTUTO":
                        sound.sonidosolo(25);
                            owner.TUTORIAL.omitir_tuto();
                        touch_main = true;
                        break;
                    // Sets id_cambiar to 1, closes the open note through ocultar_nota(true) and
                    // resets editing with reiniciaredit, unless the header is blocked. With TUTOS
                    // on, step 11 is requested when more than one note exists and step 20 when
                    // more than three. With four notes both are requested.
                    case "SAVE":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            INPUT_A.id_cambiar = 1;
                            owner.StartCoroutine(sound.sonido(1));
                            owner.StartCoroutine(owner.ocultar_nota(true));
                            if (GESTION_JS.TUTOS) {
                                if (notas_constructor.num_note > 1) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,11));
                                if (notas_constructor.num_note > 3) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,20));
                            }
                            owner.reiniciaredit();
                        }
                        touch_main = true;
                        break;
                    // Moves the open note to the archive, the mirror of RECO. The widget entry is
                    // removed, num_arch rises and num_note falls, and the object is renamed
                    // ARCHIVO_<id_bd>. Its event becomes "NULL" and ID_PUSH -1, it is reparented
                    // beside ARCHIVOS_HERE, gets BD_TIPO 1 and takes the incremented n_archivada
                    // as archivado.
                    case "AARCHIVO":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            owner.StartCoroutine(sound.sonido(11));
                            Toast.Add_msg_id(GESTION_JS.IDIOM[10]);
                            owner.WIDGET.Borrar(INPUT_A.notas_JS.id_bd);
                            notas_constructor.num_arch++;
                            notas_constructor.num_note--;
                            INPUT_A.notas_JS.name = "ARCHIVO_" + INPUT_A.notas_JS.id_bd;
                            INPUT_A.notas_JS.BD_event = "NULL";
                            INPUT_A.notas_JS.ID_PUSH = -1;
                            // archivar and archivada both read the old orden before orden is set
                            // to 1 below.
                            owner.StartCoroutine(GESTION_JS.archivar(INPUT_A.notas_JS.id_bd,INPUT_A.notas_JS.orden));
                            INPUT_A.notas_JS.transform.parent = owner.ARCHIVOS_HERE.transform.parent;
                            INPUT_A.archivada = INPUT_A.notas_JS.orden;
                            INPUT_A.n_archivada++;
                            INPUT_A.notas_JS.archivado = INPUT_A.n_archivada;
                            INPUT_A.notas_JS.BD_TIPO = 1;
                            INPUT_A.notas_JS.orden = 1;
                            owner.StartCoroutine(owner.ocultar_nota(false));
                            owner.reiniciaredit();
                            // OPEN 0 means no note is open. The ARCHIVO and NOTE taps in the
                            // second pass only open a note while OPEN is 0.
                            INPUT_A.OPEN = 0;
                        }
                        touch_main = true;
                        break;
                    case "NOTAS":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            owner.StartCoroutine(sound.sonido(2));
                            owner.StartCoroutine(owner.ocultar_archivo());
                        }
                        touch_main = true;
                        break;
                    // Saves the note with salvarenbd(false) and raises Panel_evento.cargar before
                    // opening panel 3, then closes the edit view.
                    case "EVENT":
                        owner.salvarenbd(false);
                        Panel_evento.cargar = true;
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(13));
                        owner.mostrarelpanel(3);
                        owner.StartCoroutine(owner.ocultar_editar());
                        touch_main = true;
                        break;
                    // Saves with salvarenbd(false), opens panel 2 and closes the edit view. This
                    // is the same order as EVENT, with a different sound and panel.
                    case "SHARE":
                        owner.salvarenbd(false);
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(8));
                        owner.mostrarelpanel(2);
                        owner.StartCoroutine(owner.ocultar_editar());
                        touch_main = true;
                        break;
                    // Raises CODE_JS.RESET with the click sound. IRCODE2 and IRREFERIR raise the
                    // same flag.
                    case "CODERESET":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        sound.sonidosolo(25);
                        CODE_JS.RESET = true;
                        touch_main = true;
                        break;
                    // When the first three CODE_JS.CELDAS entries are all 36, it starts the game
                    // and closes the panel instead of validating. Any other combination plays the
                    // click and sets CODE_JS.VALIDAR.
                    case "CODEOK":
                        if (CODE_JS.CELDAS[0]==36 && CODE_JS.CELDAS[1]==36 && CODE_JS.CELDAS[2]==36) {
                            owner.StartCoroutine(sound.sonido(19));
                            owner.StartCoroutine(owner.mostrar_game());
                            owner.StartCoroutine(sound.sonido(9));
                            owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                        }
                        else {
                            owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                            sound.sonidosolo(25);
                            CODE_JS.VALIDAR = true;
                        }
                        touch_main = true;
                        break;
                    // Opens panel 7 at JS_REF part 0 and sets sadmob to 1.
                    case "REF":
                        sound.sonidosolo(25);
                        owner.mostrarelpanel(7);
                        JS_REF.Static_idPARTE=0;
                        global::BANNER_ADAPTER.sadmob = 1;
                        touch_main = true;
                        break;
                    // "CODE" leaves touch_main false on purpose, so the same tap goes on to the second
                    // pass.
                    case "CODE":
                        break;
                    // Closes the archived-note view and sets OPEN to 0, unless the header is
                    // blocked.
                    case "VOLVER-A":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            owner.StartCoroutine(sound.sonido(1));
                            owner.StartCoroutine(owner.ocultar_nota_arch());
                            INPUT_A.OPEN = 0;
                        }
                        touch_main = true;
                        break;
                    // Starts the game view and hides DESTELLO_AYUDA.
                    case "GAME":
                        owner.StartCoroutine(sound.sonido(19));
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(owner.mostrar_game());
                        owner.DESTELLO_AYUDA.SetActive(false);
                        touch_main = true;
                        break;
                    // The else pairs with the inner if. With the header free and an edit tool
                    // chosen, a tap only clears chosen and closes the edit view, and the next tap
                    // closes the note. With the header blocked, only the animation runs.
                    case "VOLVER-N":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) if(INPUT_A.chosen) {
                            INPUT_A.chosen = false;
                            owner.StartCoroutine(owner.ocultar_editar());
                        }
                        else {
                            owner.StartCoroutine(owner.ocultar_nota(true));
                            owner.StartCoroutine(sound.sonido(1));
                        }
                        touch_main = true;
                        break;
                    // Closes the menu unless the header is blocked. A running MENU_JS process is
                    // cancelled first by zeroing CARGANDOMENU and raising REVOKE. ENPROCESO is
                    // then cleared whether or not one was running.
                    case "GUARDAR":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            if (MENU_JS.ENPROCESO)
                            {
                                    MENU_JS.CARGANDOMENU = 0;
                                MENU_JS.REVOKE = true;
UnityEngine.Debug.Log("destruir");
                            }
                            MENU_JS.ENPROCESO = false;
                            owner.StartCoroutine(sound.sonido(9));
                            owner.StartCoroutine(owner.ocultar_menu());
                        }
                        touch_main = true;
                        break;
                    // Opens the archive list. notas_constructor.cargarchivo is raised before
                    // mostrar_archivo starts.
                    case "ARCHIVOS":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,13));
                            notas_constructor.cargarchivo = true;
                            owner.StartCoroutine(sound.sonido(14));
                            owner.StartCoroutine(owner.mostrar_archivo());
                        }
                        touch_main = true;
                        break;
                    // This case claims the tap, so the second-pass BUTTON_NEWFOTO, which also
                    // saves and sets the delete-photo button, only runs for taps the first pass
                    // leaves unclaimed.
                    case "NEWFOTO":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.mostrarelpanel(10);
                        touch_main = true;
                        break;
                    // Creates a note: crearnota is raised, OPEN is set to -1 and the align sprite
                    // becomes "a_align" plus OPEN_alig+1, so OPEN_alig 0 gives "a_align1". After
                    // 0.1 s tras_nueva loads it. With the header blocked, only the animation runs
                    // and the tap is consumed.
                    case "NEW":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            owner.CARGA_UI();
                            if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,2));
                            notas_constructor.crearnota = true;
                            owner.GO_VERIMAN.SetActive(false);
                            // -1 differs from 0, so while the new note is open the second-pass
                            // NOTE and ARCHIVO taps, which need OPEN 0, are ignored.
                            INPUT_A.OPEN = -1;
                            owner.StartCoroutine(owner.mostrar_nota());
                            ((UnityEngine.SpriteRenderer)owner.GO_ALIGN.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = ATLAS.SPRITE(3,"a_align" + (INPUT_A.OPEN_alig+1));
                            return Yield(5, new UnityEngine.WaitForSeconds(0.1f));
                        }
                        touch_main = true;
                        break;
                    // Store toggle: leaving restores record_header and hides the store. Entering
                    // sets en_realtienda, closes the menu or panel when showing, and shows the
                    // store.
                    case "REALTIENDA":
                        if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,19));
                        if (INPUT_A.en_realtienda) {
                            HEADER_JS.HEADER = owner.record_header;
                            owner.StartCoroutine(owner.ocultar_realtienda());
                        }
                        else {
                                owner.StartCoroutine(sound.sonido(19));
                            INPUT_A.en_realtienda = true;
                            if (INPUT_A.en_menu) owner.StartCoroutine(owner.ocultar_menu());
                            if (INPUT_A.en_panel) owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                            owner.StartCoroutine(owner.mostrar_realtienda());
                        }
                        touch_main = true;
                        break;
                    // Removes the "NOTA_ABIERTA" key that FCAMARA and FGALERIA write, then closes
                    // the panel.
                    case "SALIRPANEL":
                        UnityEngine.PlayerPrefs.DeleteKey("NOTA_ABIERTA");
                            owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(9));
                        owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                        touch_main = true;
                        break;
                    // Leaves the store the same way as the REALTIENDA toggle, without checking
                    // en_realtienda.
                    case "VOLVER-T":
                        owner.StartCoroutine(sound.sonido(9));
                        HEADER_JS.HEADER = owner.record_header;
                        owner.StartCoroutine(owner.ocultar_realtienda());
                        touch_main = true;
                        break;
                    // With CS_A.PICKER set, the note's event is cleared to "NULL" with ID_PUSH -1,
                    // Panel_evento.borrar is raised and tras_nookpanel runs after 0.1 s. Otherwise
                    // tras_nookpanel runs at once in this same step.
                    case "NOOKPANEL":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (owner.CS_A.PICKER) {
                            INPUT_A.notas_JS.BD_event = "NULL";
                            INPUT_A.notas_JS.ID_PUSH = -1;
                            Panel_evento.borrar = true;
                            return Yield(6, new UnityEngine.WaitForSeconds(0.1f));
                        }
                        return tras_nookpanel();
                    // Opens the date picker through CS_A.PICKER_DATE.
                    case "TIME":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.CS_A.PICKER_DATE();
                        touch_main = true;
                        break;
                    // Confirms the panel with Panel_share.share set to 2. The plain OKPANEL path
                    // sets 1 for panel type 2.
                    case "OKPANEL-I":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        Panel_share.share = 2;
                        owner.StartCoroutine(owner.panel_JS.okpanel());
                        touch_main = true;
                        break;
                    // Promo reward of 600 coins. touch_main stays false, so the tap also goes through
                    // the second pass.
                    case "OKPROMO":
                        VAR_STATIC.MEMOCOIN+=600;
                        owner.TUTORIAL.cerrarpromo();
                        break;
                    // Resets the code and moves JS_REF to part 1. IRREFERIDOS and IRREFERIR choose
                    // parts 2 and 3.
                    case "IRCODE2":
                        CODE_JS.RESET = true;
                        JS_REF.Static_idPARTE=1;
                        touch_main = true;
                        break;
                    // touch_main is set first because the rest of this case only starts coroutines.
                    case "IRCODE":
                        touch_main = true;
                        owner.StartCoroutine(owner.vervideoads());
                        UnityEngine.PlayerPrefs.DeleteKey("NOTA_ABIERTA");
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(9));
                        owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                        break;
                    case "IRREFERIDOS":
                        JS_REF.Static_idPARTE=2;
                        touch_main = true;
                        break;
                    case "IRREFERIR":
                        CODE_JS.RESET = true;
                        JS_REF.Static_idPARTE=3;
                        touch_main = true;
                        break;
                    // Flips the sign of OPEN_hoja, or sets it to 1 when it is 0, so a sheet of 4
                    // becomes -4 and -4 becomes 4. The note's photo file is deleted if present,
                    // and the new OPEN_hoja is copied to BD_hoja before the panel closes.
                    case "DELETEFOTO":
                        if (INPUT_A.OPEN_hoja==0) INPUT_A.OPEN_hoja = 1;
                        else INPUT_A.OPEN_hoja *= -1;
                        ruta_deletefoto = UnityEngine.Application.persistentDataPath;
                        // ToString("D5") pads OPEN to five digits, so note 42 uses PHOTO_00042.jpg
                        // in Application.persistentDataPath. RECORTA builds the same path.
                        foto_deletefoto = new System.IO.FileInfo(ruta_deletefoto + "/PHOTO_" + INPUT_A.OPEN.ToString("D5") + ".jpg");
                        if (foto_deletefoto.Exists) foto_deletefoto.Delete();
                        INPUT_A.notas_JS.BD_hoja = INPUT_A.OPEN_hoja;
                        owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                        touch_main = true;
                        break;
                    // Stores OPEN under "NOTA_ABIERTA", confirms the panel and calls
                    // mostarfoto1.CAMARA with OPEN. owner.mostarfoto is looked up on the
                    // FOTOMARCADA_FOTOMARCADA object only when it is still null.
                    case "FCAMARA":
                        UnityEngine.PlayerPrefs.SetInt("NOTA_ABIERTA",INPUT_A.OPEN);
                        owner.StartCoroutine(owner.panel_JS.okpanel());
                        if ((owner.mostarfoto == null))  owner.mostarfoto=(mostarfoto)UnityEngine.GameObject.Find("FOTOMARCADA_FOTOMARCADA").GetComponent("mostarfoto");
                        mostarfoto1.CAMARA(INPUT_A.OPEN);
                        touch_main = true;
                        break;
                    // Saves OPEN under "NOTA_ABIERTA", clears en_panel and loads the "foto" scene
                    // through Application.LoadLevel. touch_main stays false, so the second pass
                    // still runs in this step.
                    case "FGALERIA":
                        UnityEngine.PlayerPrefs.SetInt("NOTA_ABIERTA",INPUT_A.OPEN);
                        INPUT_A.en_panel = false;
                        UnityEngine.Application.LoadLevel("foto");
                        break;
                    // Calls ROTAR on owner.mostarfoto as it stands. FCAMARA and tras_recorta are
                    // the paths in this file that look it up.
                    case "ROTAR90":
                        owner.mostarfoto.ROTAR();
                        touch_main = true;
                        break;
                    // Deletes the open note's photo file, sets OPEN_hoja and BD_hoja to 1, and
                    // after 0.05 s tras_recorta finishes the crop.
                    case "RECORTA":
                        ruta_recorta = UnityEngine.Application.persistentDataPath;
                        foto_recorta = new System.IO.FileInfo(ruta_recorta + "/PHOTO_" + INPUT_A.OPEN.ToString("D5") + ".jpg");
                        if (foto_recorta.Exists) foto_recorta.Delete();
                        INPUT_A.OPEN_hoja = 1;
                        INPUT_A.notas_JS.BD_hoja = 1;
                        return Yield(7, new UnityEngine.WaitForSeconds(0.05f));
                    // Confirms the panel according to PANEL_JS.tipopanel. Type 1 first raises
                    // deleteall, sets archivada to 1 and resets the archive position and count,
                    // waits 0.1 s, then runs tras_borrartodo before okpanel_resto. Other types go
                    // to okpanel_resto at once.
                    case "OKPANEL":
                        if (INPUT_A.en_tuto) owner.TUTORIAL.ocultar_tuto();
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (PANEL_JS.tipopanel==1) {
                            Toast.Add_msg_id(GESTION_JS.IDIOM[8]);
                            INPUT_A.deleteall = true;
                            INPUT_A.archivada = 1;
                            INPUT_A.pos_y_arch = 0;
                            notas_constructor.num_arch = 0;
                            return Yield(8, new UnityEngine.WaitForSeconds(0.1f));
                        }
                        return okpanel_resto();
                    // frige_pag goes up one page and is copied to MENU_JS.FRIGE unless
                    // MENU_JS.BLOCK_MENU is set. FRIGE- moves it down the same way. Neither case
                    // checks a range.
                    case "FRIGE+":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!MENU_JS.BLOCK_MENU) {
                            owner.StartCoroutine(sound.sonido(2));
                            INPUT_A.frige_pag++;
                            MENU_JS.FRIGE = INPUT_A.frige_pag;
                        }
                        touch_main = true;
                        break;
                    case "FRIGE-":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!MENU_JS.BLOCK_MENU) {
                            owner.StartCoroutine(sound.sonido(2));
                            INPUT_A.frige_pag--;
                            MENU_JS.FRIGE = INPUT_A.frige_pag;
                        }
                        touch_main = true;
                        break;
                    // Opens the menu and sets HEADER_JS.HEADER to 4 unless the header is blocked.
                    // The menu's own buttons are routed by the separate MENU kind below.
                    case "MENU":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        if (!HEADER_JS.BLOCK_HEADER) {
                            if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(3,15));
                            owner.StartCoroutine(sound.sonido(2));
                            owner.StartCoroutine(owner.mostrar_menu());
                            HEADER_JS.HEADER = 4;
                        }
                        touch_main = true;
                        break;
                    }
                    // An unlisted BUTTON argument leaves touch_main false, so the second pass
                    // tries the same tap.
                    break;
                // Every REF_ tap gets the press animation and is consumed, even with an unlisted
                // argument.
                case "REF":
                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                    boton_ref_main = accion_main;
                    switch (boton_ref_main) {
                    // Moves JS_REF to page 2 and starts conect_php.CREARIDUNICO. REFERIDOS sets
                    // inter, moves to page 4 and starts conect_php.REFERIDOS.
                    case "OK1":
                        JS_REF.Static_idpag = 2;
                        owner.StartCoroutine(conect_php.CREARIDUNICO());
                        break;
                    case "REFERIDOS":
                        global::BANNER_ADAPTER.inter = true;
                        JS_REF.Static_idpag = 4;
                        owner.StartCoroutine(conect_php.REFERIDOS());
                        break;
                    case "COMPARTE":
                        JS_REF.Static_foto = true;
                        break;
                    case "VOLVER":
                        JS_REF.Static_idpag = 3;
                        break;
                    // Adds the stored "REF_COBRO" amount to MEMOCOIN and zeroes the key, so the
                    // same amount is not added again. With REF_COBRO 50 and MEMOCOIN 100, MEMOCOIN
                    // becomes 150 and REF_COBRO 0.
                    case "COBRAR":
                        VAR_STATIC.MEMOCOIN+=UnityEngine.PlayerPrefs.GetInt("REF_COBRO");
                        UnityEngine.PlayerPrefs.SetInt("REF_COBRO",0);
                        JS_REF.Static_idpag = 6;
                        break;
                    }
                    touch_main = true;
                    break;
                // Each argument opens one VAR_STATIC address. REF, FAQ and BLOG use the _es
                // address when IDIOMA is 1 and the _en address for any other value.
                case "URL":
                    boton_url_main = accion_main;
                    switch (boton_url_main) {
                    case "REF":
                        if (VAR_STATIC.IDIOMA==1) UnityEngine.Application.OpenURL(VAR_STATIC.URL_REF_es);
                        else UnityEngine.Application.OpenURL(VAR_STATIC.URL_REF_en);
                        break;
                    case "TWITTER":
                        UnityEngine.Application.OpenURL(VAR_STATIC.URL_TWITTER);
                        break;
                    case "FACE":
                        UnityEngine.Application.OpenURL(VAR_STATIC.URL_FACEBOOK);
                        break;
                    case "VALORAR":
                        UnityEngine.Application.OpenURL(VAR_STATIC.URL_MARKET);
                        break;
                    case "INSTA":
                        UnityEngine.Application.OpenURL(VAR_STATIC.URL_INSTAGRAM);
                        break;
                    case "PINTEREST":
                        UnityEngine.Application.OpenURL(VAR_STATIC.URL_PINTEREST);
                        break;
                    case "GPLUS":
                        UnityEngine.Application.OpenURL(VAR_STATIC.URL_GPLUS);
                        break;
                    case "FAQ":
                        if (VAR_STATIC.IDIOMA==1) UnityEngine.Application.OpenURL(VAR_STATIC.URL_FAQ_es);
                        else UnityEngine.Application.OpenURL(VAR_STATIC.URL_FAQ_en);
                        break;
                    case "BLOG":
                        if (VAR_STATIC.IDIOMA==1) UnityEngine.Application.OpenURL(VAR_STATIC.URL_BLOG_es);
                        else UnityEngine.Application.OpenURL(VAR_STATIC.URL_BLOG_en);
                        break;
                    }
                    touch_main = true;
                    break;
                // Passes the argument to CS_ADAPTER.consume. The second-pass version also plays
                // the press animation.
                case "REALTIENDA":
                    CS_ADAPTER.consume(accion_main);
                    touch_main = true;
                    break;
                // Menu settings. Unlisted arguments leave touch_main false and go on to the second
                // pass.
                case "MENU":
                    boton_menu_main = accion_main;
                    switch (boton_menu_main) {
                    case "KEYBOARD":
                        sound.sonidosolo(25);
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.mostrarelpanel(12);
                        touch_main = true;
                        break;
                    // VAR_STATIC.SOUND is incremented first. The click sound starts 0.1 s later in
                    // tras_sonido, once the new value is in place.
                    case "SONIDO":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        VAR_STATIC.SOUND++;
                        return Yield(10, new UnityEngine.WaitForSeconds(0.1f));
                    // RANDOM and RENDIMIENTO only increment their VAR_STATIC counters with a sound
                    // and animation. These cases apply no wrap or limit.
                    case "RANDOM":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(25));
                        VAR_STATIC.RANDOM++;
                        touch_main = true;
                        break;
                    case "RENDIMIENTO":
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.StartCoroutine(sound.sonido(25));
                        VAR_STATIC.RENDIMIENTO++;
                        touch_main = true;
                        break;
                    case "FONDO":
                        touch_main = true;
                        break;
                    case "IDIOMA":
                        sound.sonidosolo(25);
                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                        owner.mostrarelpanel(6);
                        touch_main = true;
                        break;
                    }
                    // The second pass has its own MENU case, which opens panel 13 for KEYBOARD and
                    // claims any MENU tap.
                    break;
                }
                // Each first-pass path that does not yield ends here. segundo_toque checks
                // touch_main itself before casting.
                return segundo_toque();
            }

            /// <summary>
            /// Resumes VERADSSESION after 0.1 s: it sets BANNER_ADAPTER.inter, stores 1 under
            /// "KEY_6_4", closes the panel and claims the tap.
            /// </summary>
            private bool tras_verads() {
                global::BANNER_ADAPTER.inter = true;
                UnityEngine.PlayerPrefs.SetInt("KEY_6_4", 1);
                owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Resumes DELE one second after the delete animation was started. No note is open,
            /// n_borrado counts one more deletion and the archived-note view closes.
            /// </summary>
            private bool tras_borrar() {
                INPUT_A.OPEN = 0;
                INPUT_A.n_borrado++;
                owner.StartCoroutine(owner.ocultar_nota_arch());
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Polls PIXEL_INPUT.GUARDANDOIMAN every 0.2 s, re-entering through state 4, until it
            /// is true. It then shows tutorial step 8 with TUTOS on, sets inter, returns HEADER to
            /// 2 and hides the editor as VOLVERIMAN does. There is no timeout: the coroutine keeps
            /// waiting while the flag stays false.
            /// </summary>
            private bool esperar_guardariman() {
                if (!PIXEL_INPUT.GUARDANDOIMAN) return Yield(4, new UnityEngine.WaitForSeconds(0.2f));
                if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,8));
                global::BANNER_ADAPTER.inter = true;
                owner.StartCoroutine(sound.sonido(2));
                HEADER_JS.HEADER = 2;
                owner.StartCoroutine(owner.ocultar_custom());
                global::BANNER_ADAPTER.sverbaner = false;
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Resumes NEW after 0.1 s. It refreshes the date, starts Notas_Load_one_V3, opens
            /// NEW_NOTA_JS through CARGARNOTA with its id_bd as text, gives it the next novedad and
            /// counts it in num_note.
            /// </summary>
            private bool tras_nueva() {
                owner.mostrar_fecha();
                owner.StartCoroutine(notas_constructor.Notas_Load_one_V3());
                // CARGARNOTA is started in the same step that Notas_Load_one_V3 is started, and
                // reads notas_constructor.NEW_NOTA_JS as it is at this moment.
                owner.StartCoroutine(owner.CARGARNOTA(notas_constructor.NEW_NOTA_JS,""+notas_constructor.NEW_NOTA_JS.id_bd,true));
                notas_constructor.n_nueva++;
                notas_constructor.NEW_NOTA_JS.novedad = notas_constructor.n_nueva;
                notas_constructor.num_note++;
                owner.FONT_COLOR(false);
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Finishes NOOKPANEL with or without the 0.1 s wait: it refreshes the date and claims
            /// the tap.
            /// </summary>
            private bool tras_nookpanel() {
                owner.mostrar_fecha();
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Resumes RECORTA after 0.05 s. It makes sure owner.mostarfoto is set, drops
            /// "NOTA_ABIERTA", asks panel_JS to crop for OPEN, sets the sheet to 0 on both
            /// OPEN_hoja and BD_hoja, confirms the panel and clears the shown image.
            /// </summary>
            private bool tras_recorta() {
                if ((owner.mostarfoto == null))  owner.mostarfoto=(mostarfoto)UnityEngine.GameObject.Find("FOTOMARCADA_FOTOMARCADA").GetComponent("mostarfoto");
                UnityEngine.PlayerPrefs.DeleteKey("NOTA_ABIERTA");
                owner.panel_JS.RECORTARFOTO(INPUT_A.OPEN);
                INPUT_A.OPEN_hoja = 0;
                INPUT_A.notas_JS.BD_hoja = 0;
                owner.StartCoroutine(owner.panel_JS.okpanel());
                owner.mostarfoto.BORRARIMAGEN();
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Resumes the delete-all confirmation: starts GESTION_JS.BORRARALL, clears deleteall
            /// and continues in okpanel_resto. There, type 1 matches none of the special types, so
            /// the panel is simply confirmed.
            /// </summary>
            private bool tras_borrartodo() {
                owner.StartCoroutine(sound.sonido(22));
                owner.StartCoroutine(GESTION_JS.BORRARALL());
                INPUT_A.deleteall = false;
                return okpanel_resto();
            }

            /// <summary>
            /// Shared confirm steps by panel type. Type 5 sets PIXEL_INPUT.GOMA and RESET, type 2
            /// sets Panel_share.share to 1, and type 3 schedules an event push. Every other type,
            /// and types 2 and 5 after their flags, confirm through panel_JS.okpanel.
            /// </summary>
            private bool okpanel_resto() {
                if (PANEL_JS.tipopanel == 5) {
                    PIXEL_INPUT.GOMA = true;
                    PIXEL_INPUT.RESET = true;
                }
                if (PANEL_JS.tipopanel == 2) Panel_share.share = 1;
                if (PANEL_JS.tipopanel == 3) {
                    // For type 3 without the picker, or when OPEN_ID_PUSH_REAL is not -1, nothing
                    // is confirmed and touch_main is not set on this path, so the second pass may
                    // run.
                    if (!owner.CS_A.PICKER || INPUT_A.OPEN_ID_PUSH_REAL != -1) return segundo_toque();
                    // The TITULO and MENSAJE texts are captured into OPEN_titulo and OPEN_mensaje
                    // before Panel_evento.push is raised. After 0.1 s, tras_push confirms the
                    // panel.
                    INPUT_A.OPEN_titulo = owner.TITULO.text;
                    INPUT_A.OPEN_mensaje = owner.MENSAJE.text;
                    Panel_evento.push = true;
                    return Yield(9, new UnityEngine.WaitForSeconds(0.1f));
                }
                // Reached by types other than 3 and by the delete-all path.
                owner.StartCoroutine(owner.panel_JS.okpanel());
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Resumes the event push in state 9: it refreshes the date and confirms the panel.
            /// </summary>
            private bool tras_push() {
                owner.mostrar_fecha();
                owner.StartCoroutine(owner.panel_JS.okpanel());
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Resumes SONIDO after 0.1 s by playing the click sound.
            /// </summary>
            private bool tras_sonido() {
                owner.StartCoroutine(sound.sonido(25));
                touch_main = true;
                return segundo_toque();
            }

            /// <summary>
            /// Second pass, only when the first pass left touch_main false. It uses the same
            /// "KIND_ARG" naming, read into split, genero and accion.
            /// </summary>
            private bool segundo_toque() {
                // When the first pass claimed the tap, nothing is cast and control goes straight
                // to terminar.
                if (!touch_main)
                {
                    // A miss here also ends in terminar, with touch_main still false.
                    owner.ray = owner.mycamera.ScreenPointToRay((UnityEngine.Vector3)owner.miraton);
                    if (UnityEngine.Physics.Raycast(owner.ray, out owner.rayHitInfo))
                    {
                        owner.queHeTocado = ""+owner.rayHitInfo.collider.gameObject.name;
                        split = owner.queHeTocado.Split(new char[] {
                            "_"[0]
                        });
                        // As in the first pass, a name without "_" throws at split[1]. These
                        // fields are separate from the _main ones, and esperar_custom later reads
                        // accion.
                        genero = split[0];
                        accion = split[1];
                        caso = genero;
                        // Some kinds repeat from the first pass, such as MENU, ICONONOTA, URL and
                        // REALTIENDA. They only run here when the first pass missed, or when its
                        // case did not set touch_main.
                        switch (caso) {
                        // Only KEYBOARD has an action here, opening panel 13.
                        case "MENU":
                            boton_menu = accion;
                            switch (boton_menu) {
                            case "KEYBOARD":
                                sound.sonidosolo(25);
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.mostrarelpanel(13);
                                touch_main = true;
                                break;
                            }
                            // Any MENU argument is claimed here, not only KEYBOARD.
                            touch_main = true;
                            break;
                        // Follows the first-pass ICONONOTA flow without the estaeditando check. In
                        // the tutorial with TUTOS off, panel 9 opens for any RED other than -1,
                        // not only 2. The same else pairing means nothing toggles while OPEN is 0
                        // or the archive shows.
                        case "ICONONOTA":
                            if (INPUT_A.en_tuto) {
                                if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,4));
                                else if (VAR_STATIC.RED != -1) {
                                PANEL_JS.tipored = VAR_STATIC.RED;
                                owner.mostrarelpanel(9);
                                VAR_STATIC.RED = -1;
                                }
                            }
                            else if (VAR_STATIC.RED != -1) {
                            PANEL_JS.tipored = VAR_STATIC.RED;
                            owner.mostrarelpanel(9);
                            VAR_STATIC.RED = -1;
                            }
                            owner.GO_BACKEDIT.SetActive(true);
                            owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                            if (INPUT_A.OPEN != 0 && !INPUT_A.en_archivo) if (!INPUT_A.chosen) {
                                INPUT_A.chosen = true;
                                owner.StartCoroutine(owner.mostrar_imanes());
                            }
                            else {
                                INPUT_A.chosen = false;
                                owner.StartCoroutine(owner.ocultar_editar());
                            }
                            touch_main = true;
                            break;
                        // Shows the toast from IDIOM entry 66 and claims the tap.
                        case "COLLIN":
                            Toast.Add_msg_id(GESTION_JS.IDIOM[66]);
                            touch_main = true;
                            break;
                        // Opens an archived note only when no note is being moved, the header is
                        // free and no note is open. The hit object's NOTAS_JS becomes notas_JS,
                        // and its title and message are copied into the OPEN_ fields, the text
                        // fields and ITITULO/IMENSAJE.
                        case "ARCHIVO":
                            if (!owner.move_nota && !HEADER_JS.BLOCK_HEADER && INPUT_A.OPEN == 0) {
                                owner.CARGA_UI();
                                if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,18));
                                // NUEVO_IMAN_custom is reset to -1 before the note opens.
                                INPUT_A.NUEVO_IMAN_custom = -1;
                                INPUT_A.notas_JS = (NOTAS_JS)owner.rayHitInfo.collider.gameObject.GetComponent("NOTAS_JS");
                                // The note number comes from the name: "ARCHIVO_17" sets OPEN to
                                // 17.
                                INPUT_A.OPEN = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                                owner.StartCoroutine(owner.mostrar_nota_arch());
                                INPUT_A.OPEN_titulo = INPUT_A.notas_JS.BD_titulo;
                                INPUT_A.OPEN_mensaje = INPUT_A.notas_JS.BD_mensaje;
                                owner.TITULO.text = INPUT_A.OPEN_titulo;
                                owner.MENSAJE.text = INPUT_A.OPEN_mensaje;
                                INPUT_A.ITITULO = INPUT_A.OPEN_titulo;
                                INPUT_A.IMENSAJE = INPUT_A.OPEN_mensaje;
                            }
                            touch_main = true;
                            break;
                        case "NOTE":
                            // When c_long is true, the tap starts dragging the note. Otherwise it
                            // opens the note, but only while no other note is open.
                            if (!owner.move_nota && !HEADER_JS.BLOCK_HEADER) if (c_long) {
                                sound.sonidosolo(6);
                                // A long press records the note number in movernota and sets
                                // id_cambiar to 0. "NOTE_12" gives movernota 12.
                                INPUT_A.id_cambiar = 0;
                                INPUT_A.movernota = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                            }
                            else {
                                // The else pairs with the inner if. With TUTOS on, step 12 is
                                // shown while TUTO[12] is 0 and step 14 after that. With TUTOS
                                // off, neither is shown.
                                if (GESTION_JS.TUTOS) if (GESTION_JS.TUTO[12]==0) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,12));
                                else owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,14));
                                if (INPUT_A.OPEN == 0) {
                                    owner.CARGA_UI();
                                    owner.StartCoroutine(owner.CARGARNOTA((NOTAS_JS)owner.rayHitInfo.collider.gameObject.GetComponent("NOTAS_JS"),accion,false));
                                }
                            }
                            touch_main = true;
                            break;
                        // Applies the magnet numbered in the name at the hit object's position,
                        // but only while OPEN_icono_2 is 0. The tap is claimed either way.
                        case "IMAN":
                            if (INPUT_A.OPEN_icono_2 == 0) {
                                owner.StartCoroutine(sound.sonido(4));
                                owner.StartCoroutine(owner.IMAM_cambiar(UnityScript.Lang.UnityBuiltins.parseInt(accion),owner.rayHitInfo.collider.gameObject.transform.position));
                            }
                            touch_main = true;
                            break;
                        case "HOJA":
                            owner.StartCoroutine(sound.sonido(6));
                            // The current sheet is compared with the number in the name, so tapping
                            // the sheet already in use changes nothing.
                            if (INPUT_A.OPEN_hoja != UnityScript.Lang.UnityBuiltins.parseInt(accion)) {
                                // Sheet 5 and sheets above 7 reset the note color to 0. Sheet 16
                                // also sets font color 2, and the others set font color 0. Any
                                // other sheet acts only when the note has color 0 and font color
                                // 2, resetting the font color to 0. Moving to 9 gives font 0, to
                                // 16 gives 2, and from 16 back to 3 resets 2 to 0.
                                if (UnityScript.Lang.UnityBuiltins.parseInt(accion)==5 || UnityScript.Lang.UnityBuiltins.parseInt(accion) > 7) switch (UnityScript.Lang.UnityBuiltins.parseInt(accion)) {
                                case 16:
                                    INPUT_A.notas_JS.ID_COLOR = 0;
                                    INPUT_A.OPEN_color = 0;
                                    INPUT_A.notas_JS.BD_font_color = 2;
                                    INPUT_A.notas_JS.Colorfont(owner.GO_COLORFUENT);
                                    owner.TB_fecha.mifuente2(1,COLOR_ARRAY.SELECTFONT(INPUT_A.notas_JS.BD_font_color,INPUT_A.notas_JS.ID_COLOR));
                                    break;
                                default:
                                    INPUT_A.notas_JS.ID_COLOR = 0;
                                    INPUT_A.OPEN_color = 0;
                                    INPUT_A.notas_JS.BD_font_color = 0;
                                    INPUT_A.notas_JS.Colorfont(owner.GO_COLORFUENT);
                                    owner.TB_fecha.mifuente2(1,COLOR_ARRAY.SELECTFONT(INPUT_A.notas_JS.BD_font_color,INPUT_A.notas_JS.ID_COLOR));
                                    break;
                                }
                                else if (INPUT_A.notas_JS.ID_COLOR == 0 && INPUT_A.notas_JS.BD_font_color == 2) {
                                    INPUT_A.notas_JS.ID_COLOR = 0;
                                    INPUT_A.OPEN_color = 0;
                                    INPUT_A.notas_JS.BD_font_color = 0;
                                    INPUT_A.notas_JS.Colorfont(owner.GO_COLORFUENT);
                                    owner.TB_fecha.mifuente2(1,COLOR_ARRAY.SELECTFONT(INPUT_A.notas_JS.BD_font_color,INPUT_A.notas_JS.ID_COLOR));
                                }
                                // OPEN_COLOR_FONT follows the note's font color after these
                                // changes, before HOJA_cambiar applies the new sheet.
                                INPUT_A.OPEN_COLOR_FONT = INPUT_A.notas_JS.BD_font_color;
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.HOJA_cambiar(UnityScript.Lang.UnityBuiltins.parseInt(accion));
                            }
                            touch_main = true;
                            break;
                        // Only a font number different from OPEN_font calls FONT_cambiar and
                        // animates. The sound plays either way.
                        case "FUENTE":
                            sound.sonidosolo(5);
                            if (INPUT_A.OPEN_font != UnityScript.Lang.UnityBuiltins.parseInt(accion)) {
                                owner.FONT_cambiar(UnityScript.Lang.UnityBuiltins.parseInt(accion));
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                            }
                            touch_main = true;
                            break;
                        // Tapping the active effect again turns it off. With OPEN_efecto 3,
                        // EFECTO_3 sets 0 and EFECTO_4 sets 4. The note then applies ID_EFECTO
                        // through CAMBIAREFECTO.
                        case "EFECTO":
                            owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                            owner.StartCoroutine(sound.sonido(7));
                            touch_main = true;
                            if (UnityScript.Lang.UnityBuiltins.parseInt(accion)==INPUT_A.OPEN_efecto) {
                                INPUT_A.notas_JS.ID_EFECTO = 0;
                                INPUT_A.OPEN_efecto = 0;
                            }
                            else {
                                INPUT_A.notas_JS.ID_EFECTO = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                                INPUT_A.OPEN_efecto = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                            }
                            INPUT_A.notas_JS.CAMBIAREFECTO(INPUT_A.notas_JS.ID_EFECTO);
                            touch_main = true;
                            break;
                        // The same toggle as EFECTO for the note color. FONT_COLOR(false) then
                        // applies it.
                        case "COLOR":
                            owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                            owner.StartCoroutine(sound.sonido(7));
                            if (UnityScript.Lang.UnityBuiltins.parseInt(accion)==INPUT_A.OPEN_color) {
                                INPUT_A.notas_JS.ID_COLOR = 0;
                                INPUT_A.OPEN_color = 0;
                            }
                            else {
                                INPUT_A.notas_JS.ID_COLOR = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                                INPUT_A.OPEN_color = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                            }
                            owner.FONT_COLOR(false);
                            touch_main = true;
                            break;
                        // The four COSTE kinds parse the same "ITEM-COST" argument and differ only
                        // in panel type: CUSTOM 5, IMAN 1, HOJA 2, FONT 3, alongside FRIGO 4 in
                        // the first pass.
                        case "COSTECUSTOM":
                            owner.cargarpanel();
                            owner.tienda = accion.Split(new char[] {
                                "-"[0]
                            });
                            owner.panel_JS.tipo = 5;
                            owner.panel_JS.coste = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[1]);
                            owner.panel_JS.id_item = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[0]);
                            owner.mostrarelpanel(0);
                            touch_main = true;
                            break;
                        case "COSTEIMAN":
                            owner.cargarpanel();
                            // During the tutorial, each COSTEIMAN tap adds 25 to MEMOCOIN before
                            // the purchase panel opens.
                            if (INPUT_A.en_tuto) {
                                VAR_STATIC.MEMOCOIN+=25;
                                if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(2,5));
                            }
                            owner.tienda = accion.Split(new char[] {
                                "-"[0]
                            });
                            owner.panel_JS.tipo = 1;
                            owner.panel_JS.coste = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[1]);
                            owner.panel_JS.id_item = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[0]);
                            owner.mostrarelpanel(0);
                            touch_main = true;
                            break;
                        case "COSTEHOJA":
                            owner.cargarpanel();
                            owner.tienda = accion.Split(new char[] {
                                "-"[0]
                            });
                            owner.panel_JS.tipo = 2;
                            owner.panel_JS.coste = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[1]);
                            owner.panel_JS.id_item = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[0]);
                            owner.mostrarelpanel(0);
                            touch_main = true;
                            break;
                        case "COSTEFONT":
                            owner.cargarpanel();
                            owner.tienda = accion.Split(new char[] {
                                "-"[0]
                            });
                            owner.panel_JS.tipo = 3;
                            owner.panel_JS.coste = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[1]);
                            owner.panel_JS.id_item = UnityScript.Lang.UnityBuiltins.parseInt(owner.tienda[0]);
                            owner.mostrarelpanel(0);
                            touch_main = true;
                            break;
                        // Picks a pixel color and leaves eraser mode. The sound plays only when
                        // the color changes.
                        case "PIXELCOLOR":
                            if (PIXEL_INPUT.color_select != UnityScript.Lang.UnityBuiltins.parseInt(accion)) owner.StartCoroutine(sound.sonido(7));
                            PIXEL_INPUT.GOMA = false;
                            PIXEL_INPUT.color_select = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                            touch_main = true;
                            break;
                        // The first else pairs with the TUTOS check and the second with en_tuto.
                        // sadmob becomes 1 unless both en_tuto and TUTOS are true, in which case
                        // tutorial step 7 shows instead.
                        case "CUSTOMEDITOR":
                            if (INPUT_A.en_tuto) if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,7));
                            else global::BANNER_ADAPTER.sadmob = 1;
                            else global::BANNER_ADAPTER.sadmob = 1;
                            owner.StartCoroutine(sound.sonido(2));
                            // esperar_custom is entered directly, so an already loaded magnet is
                            // copied in this same step.
                            owner.StartCoroutine(owner.mostrar_custom());
                            // The custom magnet id is accion minus 500, and esperar_custom waits until
                            // its pixels have loaded.
                            return esperar_custom();
                        case "IMANCUSTOM":
                            // When c_long is true, the tap opens this custom magnet in the editor.
                            // Otherwise the magnet is applied to the open note.
                            if (!owner.BLOCK_CUSTON) if (c_long) {
                                owner.StartCoroutine(sound.sonido(2));
                                owner.StartCoroutine(owner.mostrar_custom());
                                pixel_imancustom = 0;
                                // The slot is accion minus 500: "500" is slot 0 and "502" is slot 2.
                                // Exactly 256 cells are copied, one per pixel of the grid.
                                for (; pixel_imancustom < 256; pixel_imancustom++) PIXEL_INPUT.iman_custom[pixel_imancustom] = PIXEL_INPUT.COLOR_CUSTOM[UnityScript.Lang.UnityBuiltins.parseInt(accion)-500,pixel_imancustom];
                                    // edit_id holds the slot, and HEADER 5 matches what
                                    // esperar_custom sets.
                                    PIXEL_INPUT.edit_id = UnityScript.Lang.UnityBuiltins.parseInt(accion)-500;
                                HEADER_JS.HEADER = 5;
                            }
                            else {
                                // A short tap stores the full name number, such as 502 rather than
                                // 2, in BD_icono and applies it through IMAM_cambiar like an
                                // ordinary magnet.
                                sound.sonidosolo(29);
                                INPUT_A.notas_JS.BD_icono = UnityScript.Lang.UnityBuiltins.parseInt(accion);
                                owner.StartCoroutine(owner.IMAM_cambiar(UnityScript.Lang.UnityBuiltins.parseInt(accion),owner.rayHitInfo.collider.gameObject.transform.position));
                            }
                            touch_main = true;
                            break;
                        // Opens the same addresses as the first-pass URL case, but does not set
                        // touch_main. Only terminar reads that flag afterwards.
                        case "URL":
                            boton_url = accion;
                            switch (boton_url) {
                            case "REF":
                                if (VAR_STATIC.IDIOMA==1) UnityEngine.Application.OpenURL(VAR_STATIC.URL_REF_es);
                                else UnityEngine.Application.OpenURL(VAR_STATIC.URL_REF_en);
                                break;
                            case "TWITTER":
                                UnityEngine.Application.OpenURL(VAR_STATIC.URL_TWITTER);
                                break;
                            case "FACE":
                                UnityEngine.Application.OpenURL(VAR_STATIC.URL_FACEBOOK);
                                break;
                            case "VALORAR":
                                UnityEngine.Application.OpenURL(VAR_STATIC.URL_MARKET);
                                break;
                            case "INSTA":
                                UnityEngine.Application.OpenURL(VAR_STATIC.URL_INSTAGRAM);
                                break;
                            case "PINTEREST":
                                UnityEngine.Application.OpenURL(VAR_STATIC.URL_PINTEREST);
                                break;
                            case "GPLUS":
                                UnityEngine.Application.OpenURL(VAR_STATIC.URL_GPLUS);
                                break;
                            case "FAQ":
                                if (VAR_STATIC.IDIOMA==1) UnityEngine.Application.OpenURL(VAR_STATIC.URL_FAQ_es);
                                else UnityEngine.Application.OpenURL(VAR_STATIC.URL_FAQ_en);
                                break;
                            case "BLOG":
                                if (VAR_STATIC.IDIOMA==1) UnityEngine.Application.OpenURL(VAR_STATIC.URL_BLOG_es);
                                else UnityEngine.Application.OpenURL(VAR_STATIC.URL_BLOG_en);
                                break;
                            }
                            break;
                        // Passes the argument to CS_ADAPTER.consume, with the press animation.
                        case "REALTIENDA":
                            owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                            CS_ADAPTER.consume(accion);
                            touch_main = true;
                            break;
                        // Every argument here is claimed after the inner switch, listed or not.
                        case "BUTTON":
                            boton = accion;
                            switch (boton) {
                            case "NEWFOTO":
                                // Saves with salvarenbd(true), opens panel 10 and tells panel_JS
                                // the current OPEN_hoja for the delete-photo button.
                                owner.salvarenbd(true);
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.mostrarelpanel(10);
                                owner.panel_JS.botonborrarfoto(INPUT_A.OPEN_hoja);
                                break;
                            case "SHOWEVENTO":
                                UnityEngine.Debug.Log("Mostrar evento");
                                owner.StartCoroutine(owner.animarevento());
                                break;
                            // Differs from the first-pass toggle in two ways. When leaving the
                            // store while en_game is set, it restarts mostrar_game. When entering,
                            // it checks owner.panelcargado instead of en_panel before hiding the
                            // panel.
                            case "REALTIENDA":
                                if (GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,19));
                                if (INPUT_A.en_realtienda) {
                                    if (INPUT_A.en_game) {
UnityEngine.Debug.Log("cargandogameee");
                                        owner.StartCoroutine(owner.mostrar_game());
                                    }
                                    HEADER_JS.HEADER = owner.record_header;
                                    owner.StartCoroutine(owner.ocultar_realtienda());
                                }
                                else {
                                        owner.StartCoroutine(sound.sonido(19));
                                    INPUT_A.en_realtienda = true;
                                    if (INPUT_A.en_menu) owner.StartCoroutine(owner.ocultar_menu());
                                    if (owner.panelcargado) owner.StartCoroutine(owner.panel_JS.ocultar_panel());
                                    owner.StartCoroutine(owner.mostrar_realtienda());
                                }
                                break;
                            // Hides GO_BACKEDIT, clears chosen and closes the edit view.
                            case "BACKEDIT":
                                owner.GO_BACKEDIT.SetActive(false);
                                INPUT_A.chosen = false;
                                owner.StartCoroutine(owner.ocultar_editar());
                                break;
                            // A toggle like ICONONOTA that opens the style view. Panel 9 for a
                            // pending RED appears only when TUTORIAL.tienes_mostrar_tuto(3,9)
                            // returns false. The whole case is skipped while estaeditando() is
                            // true.
                            case "STYLE":
                                if (!owner.estaeditando()) {
                                    if (!owner.TUTORIAL.tienes_mostrar_tuto(3,9) && VAR_STATIC.RED != -1) {
                                        PANEL_JS.tipored = VAR_STATIC.RED;
                                        owner.mostrarelpanel(9);
                                        VAR_STATIC.RED = -1;
                                    }
                                    owner.GO_BACKEDIT.SetActive(true);
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    if (!INPUT_A.chosen) {
                                        INPUT_A.chosen = true;
                                        owner.StartCoroutine(owner.mostrar_style());
                                    }
                                    else {
                                        INPUT_A.chosen = false;
                                        owner.StartCoroutine(owner.ocultar_editar());
                                    }
                                }
                                break;
                            // The same as STYLE for the font view, with the tutorial check on
                            // (1,10).
                            case "FONT":
                                if (!owner.estaeditando()) {
                                    if (!owner.TUTORIAL.tienes_mostrar_tuto(1,10) && VAR_STATIC.RED != -1) {
                                        PANEL_JS.tipored = VAR_STATIC.RED;
                                        owner.mostrarelpanel(9);
                                        VAR_STATIC.RED = -1;
                                    }
                                    owner.GO_BACKEDIT.SetActive(true);
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    if (!INPUT_A.chosen) {
                                        INPUT_A.chosen = true;
                                        owner.StartCoroutine(owner.mostrar_font());
                                    }
                                    else {
                                        INPUT_A.chosen = false;
                                        owner.StartCoroutine(owner.ocultar_editar());
                                    }
                                }
                                break;
                            // The font list has two pages. Page 0 goes to 1 and any other value
                            // goes down by one, so taps alternate 0, 1, 0.
                            case "FUENTE+":
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.StartCoroutine(sound.sonido(2));
                                if (INPUT_A.font_pag==0) {
                                    INPUT_A.font_pag++;
                                    owner.StartCoroutine(owner.pag_FONT());
                                }
                                else {
                                    INPUT_A.font_pag--;
                                    owner.StartCoroutine(owner.pag_FONT());
                                }
                                break;
                            // SIZE+ and SIZE- pass +1 and -1 to FONT_size, each with its own
                            // sound.
                            case "SIZE+":
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.StartCoroutine(sound.sonido(23));
                                owner.FONT_size(1);
                                break;
                            case "SIZE-":
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.StartCoroutine(sound.sonido(24));
                                owner.FONT_size(-1);
                                break;
                            case "ALIG":
                                sound.sonidosolo(17);
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.FONT_alig();
                                break;
                            case "COLORFONT":
                                sound.sonidosolo(7);
                                owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                owner.FONT_COLOR(true);
                                break;
                            // iman_pag stays within -2 to 2. Below 2 it rises and pag_style slides
                            // from the previous page, and at 2 the refusal animation and sound
                            // play. While owner.BLOCK_MOVE is set, only the press animation runs,
                            // because the last else pairs with the outer if.
                            case "IMAN+":
                                if (!owner.BLOCK_MOVE) if (INPUT_A.iman_pag < 2) {
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    owner.StartCoroutine(sound.sonido(3));
                                    INPUT_A.iman_pag++;
                                    owner.StartCoroutine(owner.pag_style(owner.GO_IMANES,INPUT_A.iman_pag,1,INPUT_A.iman_pag-1));
                                }
                                else {
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_NO(owner.rayHitInfo.collider.gameObject,owner.rayHitInfo.collider.gameObject.transform.position.x,owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    owner.StartCoroutine(sound.sonido(28));
                                }
                                else owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                break;
                            case "IMAN-":
                                // Mirrors IMAN+ down to -2. Leaving page 0 shows tutorial step 6
                                // with TUTOS on, and the new page is also written to
                                // imanes_constructor.cargarcustom.
                                if (!owner.BLOCK_MOVE) if (INPUT_A.iman_pag > -2) {
                                    if (INPUT_A.iman_pag == 0 && GESTION_JS.TUTOS) owner.StartCoroutine(owner.TUTORIAL.mostrar_tuto(1,6));
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    owner.StartCoroutine(sound.sonido(3));
                                    INPUT_A.iman_pag--;
                                    imanes_constructor.cargarcustom = INPUT_A.iman_pag;
                                    owner.StartCoroutine(owner.pag_style(owner.GO_IMANES,INPUT_A.iman_pag,1,INPUT_A.iman_pag+1));
                                }
                                else {
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_NO(owner.rayHitInfo.collider.gameObject,owner.rayHitInfo.collider.gameObject.transform.position.x,owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    owner.StartCoroutine(sound.sonido(28));
                                }
                                else owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                break;
                            // hoja_pag rises to at most 3, with the same structure as IMAN+ using
                            // GO_HOJAS and type 0.
                            case "HOJA+":
                                if (!owner.BLOCK_MOVE) if (INPUT_A.hoja_pag < 3) {
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    owner.StartCoroutine(sound.sonido(3));
                                    INPUT_A.hoja_pag++;
                                    owner.StartCoroutine(owner.pag_style(owner.GO_HOJAS,INPUT_A.hoja_pag,0,INPUT_A.hoja_pag-1));
                                }
                                else {
                                    owner.StartCoroutine(owner.ANIMAR_BOTON_NO(owner.rayHitInfo.collider.gameObject,owner.rayHitInfo.collider.gameObject.transform.position.x,owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                    owner.StartCoroutine(sound.sonido(28));
                                }
                                else owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                break;
                            // hoja_pag stops at 0. At the limit, the refusal plays only while
                            // owner.animar_no is false.
                            case "HOJA-":
                                if (!owner.BLOCK_MOVE) {
                                    if (INPUT_A.hoja_pag > 0) {
                                        owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                        owner.StartCoroutine(sound.sonido(3));
                                        INPUT_A.hoja_pag--;
                                        owner.StartCoroutine(owner.pag_style(owner.GO_HOJAS,INPUT_A.hoja_pag,0,INPUT_A.hoja_pag+1));
                                    }
                                    else if (!owner.animar_no) {
                                        owner.StartCoroutine(owner.ANIMAR_BOTON_NO(owner.rayHitInfo.collider.gameObject,owner.rayHitInfo.collider.gameObject.transform.position.x,owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                        owner.StartCoroutine(sound.sonido(28));
                                    }
                                }
                                else owner.StartCoroutine(owner.ANIMAR_BOTON_I(owner.rayHitInfo.collider.gameObject, owner.rayHitInfo.collider.gameObject.transform.localScale.z));
                                break;
                            }
                            // Claims every second-pass BUTTON tap.
                            touch_main = true;
                            break;
                        }
                    }
                }
                // Every second-pass route, hit or miss, ends in terminar.
                return terminar();
            }

            /// <summary>
            /// The shared finish of CUSTOMEDITOR, entered directly and resumed in state 11. It
            /// reads the enumerator field accion, which keeps its value across the waits.
            /// </summary>
            private bool esperar_custom() {
                // Polls every 0.1 s until magnet accion-500 has loaded, for example "503" waits on
                // slot 3. CARGACUSTOM_PETICION keeps the load request from being sent more than
                // once.
                if (!GESTION_JS.CARGACUSTOM[UnityScript.Lang.UnityBuiltins.parseInt(accion) - 500]) {
                    if (!GESTION_JS.CARGACUSTOM_PETICION[UnityScript.Lang.UnityBuiltins.parseInt(accion) - 500]) owner.StartCoroutine(GESTION_JS.cargariconobd(UnityScript.Lang.UnityBuiltins.parseInt(accion) - 500));
                    return Yield(11, new UnityEngine.WaitForSeconds(0.1f));
                }
                // Once loaded, the slot's 256 cells are copied into PIXEL_INPUT.iman_custom. For
                // "CUSTOMEDITOR_501" this is slot 1.
                pixel_custom = 0;
                for (; pixel_custom < 256; pixel_custom++) PIXEL_INPUT.iman_custom[pixel_custom] = PIXEL_INPUT.COLOR_CUSTOM[UnityScript.Lang.UnityBuiltins.parseInt(accion) - 500, pixel_custom];
                // sverbaner is set to true here, the opposite of VOLVERIMAN and GUARDARIMAN, which
                // clear it when the editor is left.
                global::BANNER_ADAPTER.sverbaner = true;
                PIXEL_INPUT.edit_id = UnityScript.Lang.UnityBuiltins.parseInt(accion) - 500;
                HEADER_JS.HEADER = 5;
                touch_main = true;
                return terminar();
            }

            /// <summary>
            /// When neither pass claimed the tap and owner.TEMP_tocando holds an object, it plays
            /// ANIMAR_BOTON_E on that object and clears TEMP_tocando and tocando, so the held
            /// button is let go.
            /// </summary>
            private bool terminar() {
                if (!touch_main && (owner.TEMP_tocando != null)) {
                    owner.StartCoroutine(owner.ANIMAR_BOTON_E(owner.TEMP_tocando,owner.TEMP_tocando.transform.localScale.z));
                    owner.TEMP_tocando = null;
                    owner.tocando = null;
                }
                // YieldDefault(1) moves to state 1, so any later MoveNext returns false at once.
                // This call also returns false, ending the enumeration.
                YieldDefault(1);
                return false;
            }
        }
    }
}
