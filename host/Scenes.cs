using System;
using System.Linq;
using CatlikeCoding.TextBox;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes as the player loads them, built in code from the project's classes: "loading"
/// (the first scene), "memocool" (the main scene, loaded additively by loading.cs), "foto" and
/// "marco". The Inspector fills the references that Unity's scene files held.
/// </summary>
public static class Scenes
{
    /// <summary>The named buttons that INPUT_A's handlers switch on (KIND_ACTION).</summary>
    static readonly string[] Buttons =
    {
        "BUTTON_NEW", "BUTTON_SAVE", "BUTTON_GUARDAR", "BUTTON_NOTAS", "BUTTON_AARCHIVO", "BUTTON_ARCHIVOS", "BUTTON_RECO",
        "BUTTON_DELE", "BUTTON_DELETEALL", "BUTTON_OKPANEL", "BUTTON_NOOKPANEL", "BUTTON_OKPANEL-I", "BUTTON_SALIRPANEL",
        "BUTTON_EVENT", "BUTTON_SHOWEVENTO", "BUTTON_TIME", "BUTTON_SHARE", "BUTTON_MENU", "BUTTON_BACKEDIT", "BUTTON_STYLE",
        "BUTTON_FONT", "BUTTON_FUENTE+", "BUTTON_SIZE+", "BUTTON_SIZE-", "BUTTON_ALIG", "BUTTON_COLORFONT", "BUTTON_FORMATOTEXT",
        "BUTTON_IMAN+", "BUTTON_IMAN-", "BUTTON_HOJA+", "BUTTON_HOJA-", "BUTTON_FRIGE+", "BUTTON_FRIGE-",
        "BUTTON_NEWFOTO", "BUTTON_FCAMARA", "BUTTON_FGALERIA", "BUTTON_ROTAR90", "BUTTON_RECORTA", "BUTTON_DELETEFOTO",
        "BUTTON_VOLVERIMAN", "BUTTON_GUARDARIMAN", "BUTTON_RESET", "BUTTON_GOMA", "BUTTON_NOTUTO",
        "BUTTON_REALTIENDA", "BUTTON_VOLVER-T", "BUTTON_VOLVER-A", "BUTTON_VOLVER-N", "BUTTON_VERADSSESION",
        "BUTTON_CODE", "BUTTON_CODEOK", "BUTTON_CODERESET", "BUTTON_REF", "BUTTON_IRCODE", "BUTTON_IRCODE2",
        "BUTTON_IRREFERIDOS", "BUTTON_IRREFERIR", "BUTTON_OKPROMO", "BUTTON_GAME", "BUTTON_VERINFO1", "BUTTON_VERINFO2",
        "BUTTON_SEGUIR", "BUTTON_VOLVER", "BUTTON_SOUNDGAME",
        "GAME_PLAY1", "GAME_PLAY2", "GAME_CONTINUAR", "GAME_ACABAR", "GAME_VOLVER", "GAME_COMPARTE",
        "RANKING_1", "RANKING_2", "RANKING_3", "RANKING_4", "RANKING_5", "RANKING_6",
        "BACKUP_HEADERSAVE", "BACKUP_HEADERLOAD", "BACKUP_SAVE", "BACKUP_SAVE1", "BACKUP_LOAD", "BACKUP_LOAD1", "BACKUP_REVOKE",
        "REF_OK1", "REF_REFERIDOS", "REF_COMPARTE", "REF_VOLVER", "REF_COBRAR",
        "URL_REF", "URL_TWITTER", "URL_FACE", "URL_VALORAR", "URL_INSTA", "URL_PINTEREST", "URL_GPLUS", "URL_FAQ", "URL_BLOG",
        "MENU_KEYBOARD", "MENU_SONIDO", "MENU_RANDOM", "MENU_RENDIMIENTO", "MENU_FONDO", "MENU_IDIOMA",
        "IDIOMA_1", "IDIOMA_2", "IDIOMA_3", "IDIOMA_4", "IDIOMA_5", "IDIOMA_6", "TECLADO_0", "TECLADO_1", "TECLADO_2",
        "TUTOEXIT_0", "TUTOVALORAR_0", "oferta_CRUZ", "oferta_REALTIENDA", "ADS_0", "ICONONOTA_0", "TIENDA_BLOCK",
        "EFECTO_0", "EFECTO_1", "EFECTO_2", "EFECTO_3", "EFECTO_4", "EFECTO_5",
    };

    public static void Register()
    {
        Engine.RegisterScene("loading", Loading);
        Engine.RegisterScene("memocool", MainScene);
        Engine.RegisterScene("foto", Foto);
        Engine.RegisterScene("marco", Marco);
        foreach (var (field, size) in new[] { ("circulos", 8), ("IMAN_HERE", 5), ("HOJA_HERE", 4), ("FRIGO_HERE", 3), ("GO_PAG", 3),
            ("GO_CELDAS", 4), ("GO_check", 3), ("GO_PANEL", 14), ("GO_HEADER", 9), ("GO_GAME", 6), ("GO_MARCAS", 25), ("GO_REVOKE", 2),
            ("TB_BACKUP", 20), ("ICONO_nota", 2), ("sfx", 48), ("PF_EFECTO", 6), ("PF_ICE", 3), ("PF_VASO", 8), ("REFTX", 12) })
            Inspector.ArraySizes[field] = size;
        Inspector.Prefabs["GO_UI"] = ui =>
        {
            var canvas = Child(ui, "Canvas");
            Child(canvas, "InputField_0").AddComponent<InputField>();
            Child(canvas, "InputField_1").AddComponent<InputField>();
        };
        Inspector.Prefabs["GO_PANELES"] = p =>
        {
            Add(p, typeof(PANEL_JS), typeof(Panel_evento), typeof(Panel_share));
            p.GetComponent<PANEL_JS>().GO_SOMBRA = GameObject.Find("TIENDA_BLOCK");
            // The store panel's price button, whose collider is off while a purchase completes.
            p.GetComponent<PANEL_JS>().boton_compra = Add(Child(p, "boton_compra"), typeof(BoxCollider));
            p.GetComponent<PANEL_JS>().boton_compra.transform.localPosition = new Vector3(0, 0, 50);
            // Panels 4 (video) and 7 (codes, referrals) are one object carrying JS_REF, which sets
            // up its video button and its parts each time it opens.
            var panels = p.GetComponent<PANEL_JS>().GO_PANEL = Enumerable.Range(0, 14).Select(i => i == 7 ? null : Add(Child(p, "GO_PANEL_" + i))).ToArray();
            panels[7] = panels[4];
            panels[4].AddComponent<JS_REF>();
            // The promo panel's parts (JS_REF.GO_PARTES): 1 takes a promo code (three magnets), 3 a friend's code (four).
            for (int i = 0; i < 4; i++) Add(Child(panels[4], "GO_PARTES_" + i), i % 2 == 1 ? new[] { typeof(CODE_JS) } : new Type[0]).SetActive(i == 0);
            foreach (var code in p.GetComponentsInChildren<CODE_JS>())
            {
                code.IMAN_HERE = Add(Child(code.gameObject, "IMAN_HERE"));
                code.GO_CELDAS = Enumerable.Range(0, 4).Select(i => Add(Child(code.gameObject, "GO_CELDAS_" + i))).ToArray();
            }
            panels[4].transform.Find("GO_PARTES_3").GetComponent<CODE_JS>().MODO = 1;
            // The social panel's own OK button, showing the network's art; okpanel turns it off after a tap.
            var redes = Add(Child(panels[9], "BUTTON_OKPANEL"), typeof(BoxCollider));
            redes.transform.localPosition = new Vector3(0, 0, 5);
            p.GetComponent<PANEL_JS>().boton_REDES = redes.GetComponent<SpriteRenderer>();
            p.GetComponent<PANEL_JS>().boton_REDES_B = redes.GetComponent<BoxCollider>();
            foreach (var panel in panels) panel.SetActive(false); // each shows while it is open
        };
        Inspector.Prefabs["GO_REALTIENDA"] = p =>
        {
            // The real-money store: TIENDA_OFERTA shows its sale page while the monthly offer runs.
            var o = Add(p, typeof(TIENDA_OFERTA)).GetComponent<TIENDA_OFERTA>();
            (o.G_tienda = Child(p, "G_tienda")).SetActive(false);
            (o.G_tienda50 = Child(p, "G_tienda50")).SetActive(false);
            // One button per coin pack; the product id is the pack's coin count.
            var packs = new[] { 500, 1000, 2500, 5000 };
            for (int i = 0; i < packs.Length; i++)
                Add(Child(p, "REALTIENDA_" + packs[i]), typeof(BoxCollider)).transform.localPosition = new Vector3(-3 + i * 2, 0, 0);
        };
        Inspector.Prefabs["GO_MENU"] = p => Add(p, typeof(MENU_JS), typeof(CONECTOR_JS), typeof(BACKUP));
        // Unchecked: on each opening of the menu it would overwrite the drive's backup with fewer fields.
        Inspector.Prefabs["GO_MENU"] += p => p.GetComponent<CONECTOR_JS>().enabled = false;
        // The menu slides the main scene's fridge pages.
        Inspector.Prefabs["GO_MENU"] += p => p.GetComponent<MENU_JS>().GO_PAG =
            Enumerable.Range(0, 3).Select(i => GameObject.Find("GESTION").transform.Find("MENU/GO_PAG_" + i).gameObject).ToArray();
        // A note is a trigger with a kinematic body, so a dragged note gets OnTriggerStay/Exit from the others.
        Inspector.Prefabs["Nota_public"] = p => { Add(p, typeof(NOTAS_JS), typeof(BoxCollider), typeof(Rigidbody)); p.tag = "nota"; p.GetComponent<BoxCollider>().isTrigger = true; };
        Inspector.Prefabs["Iman"] = p => Add(p, typeof(IMAN_JS), typeof(BoxCollider)).GetComponent<IMAN_JS>().block_tienda = Lock(p);
        Inspector.Prefabs["CODE_JS.Iman"] = p => Add(p, typeof(BoxCollider)); // a plain magnet to type a code with
        Inspector.Prefabs["Iman2"] = p => Add(p, typeof(IMAN_JS), typeof(BoxCollider)).GetComponent<IMAN_JS>().block_tienda = Lock(p);
        Inspector.Prefabs["Iman_custom"] = p =>
        {
            var iman = Add(p, typeof(IMAN_JS), typeof(BoxCollider)).GetComponent<IMAN_JS>();
            iman.block_tienda = Lock(p);
            iman.PIXEL_EDITOR = Lock(p);
            iman.PIXEL_EDITOR.transform.localPosition = new Vector3(0.5f, 0.5f, -0.1f);
            iman.PIXEL_EDITOR.transform.localScale = new Vector3(0.4f, 0.4f, 1);
        };
        Inspector.Prefabs["Hoja"] = p => Add(p, typeof(HOJA_JS), typeof(BoxCollider)).GetComponent<HOJA_JS>().block_tienda = Lock(p);
        Inspector.Prefabs["Hoja_color"] = p => Add(p, typeof(COLOR_JS), typeof(BoxCollider));
        Inspector.Prefabs["Fuente"] = p => Add(p, typeof(FONT_JS), typeof(BoxCollider)).GetComponent<FONT_JS>().block_tienda = Lock(p);
        Inspector.Prefabs["Frigo"] = p => Add(p, typeof(FRIGO_JS), typeof(BoxCollider)).GetComponent<FRIGO_JS>().block_tienda = Lock(p);
        Inspector.Prefabs["Pixel"] = p => Add(p, typeof(BoxCollider));
        Inspector.Prefabs["Pixel_color"] = p => Add(p, typeof(pixel_color), typeof(ParticleSystem), typeof(BoxCollider));
        Inspector.Prefabs["PF_SCORE"] = p => Add(p, typeof(GAME_SCORE_ANIMA));
        for (int i = 0; i < 6; i++) Inspector.Prefabs["PF_EFECTO_" + i] = p => Add(p, typeof(ParticleSystem));
        // Cubes fall under gravity; glasses carry a Selector trigger; memory tiles are named by the game.
        for (int i = 0; i < 3; i++)
            Inspector.Prefabs["PF_ICE_" + i] = p => { Add(p, typeof(GAME_CUBITO), typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(CircleCollider2D)); p.transform.localScale = Vector3.one * 0.3f; };
        for (int i = 0; i < 8; i++)
        {
            int id = i;
            Inspector.Prefabs["PF_VASO_" + i] = p =>
            {
                var vaso = Add(p, typeof(VASO_JS)).GetComponent<VASO_JS>();
                vaso.id_vaso = id;
                vaso.selec = Add(Child(p, "selec"), typeof(Selector), typeof(BoxCollider2D));
                vaso.selec.transform.localPosition = new Vector3(0, 0.2f, 0);
                vaso.selec.GetComponent<BoxCollider2D>().size = new Vector2(1.2f, 0.8f);
                vaso.selec.GetComponent<BoxCollider2D>().isTrigger = true;
            };
        }
        Inspector.Prefabs["PF_FICHA"] = p => Add(p, typeof(BoxCollider));
    }

    static GameObject Child(GameObject parent, string name)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        return g;
    }

    static GameObject Add(GameObject g, params Type[] components)
    {
        if (g.GetComponent<SpriteRenderer>() == null) g.AddComponent<SpriteRenderer>();
        foreach (var t in components) g.AddComponent(t);
        return g;
    }

    /// <summary>A tappable child in front of the item: its padlock (block_tienda) or its editor button.</summary>
    static GameObject Lock(GameObject item)
    {
        var g = Add(Child(item, "block_tienda"), typeof(BoxCollider));
        g.transform.localPosition = new Vector3(0, 0, -0.1f);
        return g;
    }

    static GameObject Object(string name, params Type[] components) => Add(Child(null, name), components);

    static void Camera()
    {
        var cam = Object("mycamera", typeof(Camera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 0, -10);
        cam.GetComponent<Camera>().orthographicSize = 8;
        // The buttons sit beside the camera, out of the picture, so a tap always finds them.
        for (int i = 0; i < Buttons.Length; i++)
        {
            var b = Child(cam, Buttons[i]);
            b.transform.localPosition = new Vector3(100 + (i % 10) * 2, (i / 10) * 2, 5);
            Add(b, typeof(BoxCollider));
        }
    }

    static void Loading()
    {
        Inspector.BeginScene();
        var root = Object("LOADING", typeof(loading), typeof(LOADIND_ANIMA), typeof(LOADING_TIME));
        var l = root.GetComponent<loading>();
        l.nevera = Child(root, "nevera");
        l.GO_FRIGO_H = Add(Child(l.nevera, "GO_FRIGO_H"));
        l.GO_FRIGO_F = Add(Child(l.nevera, "GO_FRIGO_F"));
        // The blank custom magnets that ship with the game, copied once into the data folder.
        var copy = root.AddComponent<COPY_CUSTOM>();
        for (int i = 0; i < 8; i++) copy.COPY_CUS("CUSTOM_50" + i + ".png");
        Inspector.Wire(root);
    }

    static void MainScene()
    {
        Inspector.BeginScene();
        Camera();
        // ADMOB renames its object admob_2 at Start, as JS_REF finds it; named so already, it would take
        // itself for a second copy and destroy itself.
        Object("admob", typeof(ADMOB), typeof(BANNER_ADAPTER), typeof(RANKING));
        Object("CS", typeof(CS_ADAPTER));
        Object("GAv3", typeof(GoogleAnalyticsV3), typeof(LOG_A));
        Object("Particulas_u", typeof(PARTICLE_JS));
        Object("WIDGET", typeof(WIDGET_JS));
        Object("VOLATIL");
        Object("FOTOMARCADA_FOTOMARCADA", typeof(mostarfoto), typeof(BoxCollider)).transform.position = new Vector3(0, 0, 40);
        Object("JS_FOTO", typeof(JS_FOTO)); // crops the camera's picture (PANEL_JS.RECORTARFOTO)
        // The ice games, seen from the camera's game view (6, -9): screens, dispenser, belt, dirt destroyer, score, pause.
        var game = Object("GAME", typeof(GAME_ICE), typeof(GAME_PARTICULAS));
        game.transform.position = new Vector3(6, -9, 0);
        for (int i = 0; i < 6; i++) Child(game, "GO_GAME_" + i).SetActive(i == 0);
        Child(game, "VOLATIL_AQUI");
        Child(Child(game, "DISPENSADOR"), "DISPENSADOR_ON").SetActive(false);
        Child(game, "audiogame");
        var belt = Add(Child(game, "CINTA"), typeof(transportador), typeof(BoxCollider2D));
        belt.transform.localPosition = new Vector3(0, -4.2f, 0);
        belt.GetComponent<BoxCollider2D>().size = new Vector2(20, 0.4f);
        var destructor = Add(Child(game, "DESTRUCTOR"), typeof(Destructor), typeof(BoxCollider2D));
        destructor.transform.localPosition = new Vector3(0, -7, 0);
        destructor.GetComponent<BoxCollider2D>().size = new Vector2(30, 1);
        destructor.GetComponent<BoxCollider2D>().isTrigger = true;
        Add(Child(game, "RODILLO"), typeof(GAME_rodar));
        Add(Child(game, "MARCADOR"), typeof(GAME_SCORE), typeof(GAME_LED), typeof(GAME_LED_M), typeof(GAME_LED_M1), typeof(GAME_LED_S));
        var cartel = Add(Child(game, "CARTEL"), typeof(GAME_CARTEL));
        Child(cartel, "GO_ANUNCIO").SetActive(false); // shown when a game ends
        Child(cartel, "GO_WIN").SetActive(false);
        Add(Child(Child(game, "GO_CARTEL_PAUSE1"), "GO_CARTEL1"), typeof(GAME_PAUSE));
        Add(Child(Child(game, "GO_CARTEL_PAUSE2"), "GO_CARTEL2"), typeof(GAME_PAUSE));
        var gestion = Object("GESTION", typeof(GESTION_JS));
        Add(Child(gestion, "BUILD_STATIC"), typeof(VAR_STATIC), typeof(sound), typeof(Toast), typeof(conect_php), typeof(PASTE_CUSTOM), typeof(AudioSource));
        Add(Child(gestion, "BUILD_NOTAS"), typeof(notas_constructor));
        Add(Child(gestion, "BUILD_HEADER"), typeof(HEADER_JS), typeof(SCORE_JS));
        Add(Child(gestion, "BUILD_IMANES"), typeof(imanes_constructor));
        Add(Child(gestion, "BUILD_HOJAS"), typeof(hojas_constructor));
        Add(Child(gestion, "BUILD_FUENTE"), typeof(fuentes_constructor));
        Add(Child(gestion, "BUILD_FRIGO"), typeof(frigo_constructor));
        var menu = Add(Child(gestion, "BUILD_MENU"), typeof(TUTORIAL_JS), typeof(OFERTA));
        // The tutorial's next button (renamed TUTONEXT_<n> by each step), beside the picture.
        var tuto = Child(menu, "GO_TUTO");
        Add(Child(tuto, "GO_NEXT"), typeof(BoxCollider)).transform.localPosition = new Vector3(40, 0, 0);
        tuto.SetActive(false);
        Add(Child(menu, "GO_CARTEL")).SetActive(false); // the monthly offer's notice, shown by OFERTA
        // The editor paints through the main camera; IMAN_SAVE writes the saved design's picture.
        Add(Child(gestion, "BUILD_PIXEL"), typeof(PIXEL_INPUT), typeof(IMAN_SAVE)).GetComponent<PIXEL_INPUT>().camara2 = UnityEngine.Camera.main;
        Add(Child(gestion, "BUILD_INPUT"), typeof(INPUT_A));
        foreach (Transform t in gestion.transform) t.gameObject.SetActive(false);
        // The screens that GESTION_JS shows and hides, each holding what it names: the builders put
        // their items beside the *_HERE places, and INPUT_A slides GO_IMANES, GO_HOJAS and GO_FUENTE
        // from page to page. The notes stay beside NOTAS_HERE in GESTION, shown in both the board and
        // the archive, as notas_constructor puts the archived notes loaded at start there too.
        var screens = new[] { "ARCHIVO", "NOTAS", "BUTTON", "IMANES", "HOJAS", "COLOR", "FUENTE", "PIXEL", "MENU", "GAMES", "REALTIENDA" }
            .ToDictionary(n => n, n => Child(gestion, n));
        Child(screens["ARCHIVO"], "ARCHIVOS_HERE");
        gestion.transform.Find("BUILD_NOTAS").GetComponent<notas_constructor>().NOTAS_HERE_public = Child(gestion, "NOTAS_HERE");
        var imanes = Child(screens["IMANES"], "GO_IMANES");
        for (int i = 0; i < 5; i++) Child(Child(imanes, "IMANES_PAG_" + i), "IMAN_HERE_" + i);
        // The first sheet page holds HOJA_HERE_1's sheets and colours, the second HOJA_HERE_0's; the
        // last page's sheets (HOJA_HERE_3) have no page of their own to hide them.
        var hojas = Child(screens["HOJAS"], "GO_HOJAS");
        foreach (var (pag, here) in new[] { (0, 1), (1, 0), (2, 2) }) Child(Child(hojas, "HOJA_PAG_" + pag), "HOJA_HERE_" + here);
        Child(hojas, "HOJA_HERE_3");
        Child(Child(screens["FUENTE"], "GO_FUENTE"), "FUENTE_HERE");
        Child(screens["PIXEL"], "PIXEL_HERE");
        // The menu's fridge pages (MENU_JS.GO_PAG), each holding the place its fridges are built at.
        for (int i = 0; i < 3; i++)
        {
            var pag = Child(screens["MENU"], "GO_PAG_" + i);
            Child(pag, "FRIGO_HERE_" + i);
            pag.SetActive(i == 0);
        }
        game.transform.SetParent(screens["GAMES"].transform, true);
        screens["GAMES"].SetActive(false);
        foreach (var r in Engine.Roots().Where(g => g.name != "PREFABS").ToList()) Inspector.Wire(r);
    }

    static void Foto()
    {
        Inspector.BeginScene();
        Camera();
        Object("mostarfoto", typeof(onimage_externa), typeof(touchfoto), typeof(BoxCollider)).transform.position = new Vector3(0, 0, 40);
        Object("JS_FOTO", typeof(JS_FOTO));
        Object("FOTO", typeof(newscena));
        foreach (var r in Engine.Roots().Where(g => g.name != "PREFABS").ToList()) Inspector.Wire(r);
    }

    static void Marco()
    {
        Inspector.BeginScene();
        var m = Object("MARCO", typeof(MARCO_JS));
        Inspector.Wire(m);
    }
}
