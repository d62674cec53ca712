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
            ("GO_CELDAS", 4), ("GO_PANEL", 14), ("GO_HEADER", 9), ("GO_GAME", 6), ("GO_MARCAS", 25), ("GO_REVOKE", 2),
            ("TB_BACKUP", 20), ("ICONO_nota", 2), ("sfx", 48), ("PF_EFECTO", 6), ("PF_ICE", 3), ("PF_VASO", 8) })
            Inspector.ArraySizes[field] = size;
        Inspector.Prefabs["GO_UI"] = ui =>
        {
            var canvas = Child(ui, "Canvas");
            Child(canvas, "InputField_0").AddComponent<InputField>();
            Child(canvas, "InputField_1").AddComponent<InputField>();
        };
        Inspector.Prefabs["GO_PANELES"] = p =>
        {
            Add(p, typeof(PANEL_JS), typeof(Panel_evento), typeof(Panel_share), typeof(JS_REF), typeof(CODE_JS));
            var panel = p.GetComponent<PANEL_JS>();
            panel.GO_SOMBRA = Add(Child(p, "GO_SOMBRA"), typeof(BoxCollider)); // until Start finds TIENDA_BLOCK
            panel.boton_compra = Add(Child(p, "boton_compra"), typeof(BoxCollider));
            panel.GO_SOMBRA.transform.localPosition = panel.boton_compra.transform.localPosition = new Vector3(0, 0, 50);
        };
        Inspector.Prefabs["GO_MENU"] = p => Add(p, typeof(MENU_JS), typeof(CONECTOR_JS), typeof(BACKUP));
        // A note is a trigger with a kinematic body, so a dragged note gets OnTriggerStay/Exit from the others.
        Inspector.Prefabs["Nota_public"] = p => { Add(p, typeof(NOTAS_JS), typeof(BoxCollider), typeof(Rigidbody)); p.tag = "nota"; p.GetComponent<BoxCollider>().isTrigger = true; };
        Inspector.Prefabs["Iman"] = p => Add(p, typeof(IMAN_JS), typeof(BoxCollider)).GetComponent<IMAN_JS>().block_tienda = Padlock(p);
        Inspector.Prefabs["Iman2"] = p => Add(p, typeof(IMAN_JS), typeof(BoxCollider)).GetComponent<IMAN_JS>().block_tienda = Padlock(p);
        Inspector.Prefabs["Iman_custom"] = p => Add(p, typeof(IMAN_JS), typeof(BoxCollider));
        Inspector.Prefabs["Hoja"] = p => Add(p, typeof(HOJA_JS), typeof(BoxCollider)).GetComponent<HOJA_JS>().block_tienda = Padlock(p);
        Inspector.Prefabs["Hoja_color"] = p => Add(p, typeof(COLOR_JS), typeof(BoxCollider));
        Inspector.Prefabs["Fuente"] = p => Add(p, typeof(FONT_JS), typeof(BoxCollider)).GetComponent<FONT_JS>().block_tienda = Padlock(p);
        Inspector.Prefabs["Frigo"] = p => Add(p, typeof(FRIGO_JS), typeof(BoxCollider));
        Inspector.Prefabs["Pixel"] = p => Add(p, typeof(MINIPIXEL), typeof(BoxCollider));
        Inspector.Prefabs["Pixel_color"] = p => Add(p, typeof(pixel_color), typeof(ParticleSystem), typeof(BoxCollider));
        Inspector.Prefabs["PF_SCORE"] = p => Add(p, typeof(GAME_SCORE_ANIMA));
        for (int i = 0; i < 6; i++) Inspector.Prefabs["PF_EFECTO_" + i] = p => Add(p, typeof(ParticleSystem));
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

    /// <summary>The padlock over a shop item: a collider in front of it, so a tap reaches the lock.</summary>
    static GameObject Padlock(GameObject item)
    {
        var l = Add(Child(item, "block_tienda"), typeof(BoxCollider));
        l.transform.localPosition = new Vector3(0, 0, -0.1f);
        return l;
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
            b.AddComponent<BoxCollider>();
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
        Inspector.Wire(root);
    }

    static void MainScene()
    {
        Inspector.BeginScene();
        Camera();
        Add(GameObject.Find("TIENDA_BLOCK")); // the panels' shade (PANEL_JS.GO_SOMBRA) fades in and out
        Object("admob", typeof(ADMOB), typeof(BANNER_ADAPTER), typeof(RANKING));
        Object("CS", typeof(CS_ADAPTER));
        Object("GAv3", typeof(GoogleAnalyticsV3), typeof(LOG_A));
        Object("Particulas_u", typeof(PARTICLE_JS));
        Object("WIDGET", typeof(WIDGET_JS));
        Object("VOLATIL");
        Object("FOTOMARCADA_FOTOMARCADA", typeof(mostarfoto), typeof(BoxCollider)).transform.position = new Vector3(0, 0, 40);
        Object("GAME", typeof(GAME_ICE));
        var gestion = Object("GESTION", typeof(GESTION_JS));
        Add(Child(gestion, "BUILD_STATIC"), typeof(VAR_STATIC), typeof(sound), typeof(Toast), typeof(conect_php), typeof(PASTE_CUSTOM));
        Add(Child(gestion, "BUILD_NOTAS"), typeof(notas_constructor));
        Add(Child(gestion, "BUILD_HEADER"), typeof(HEADER_JS), typeof(SCORE_JS));
        Add(Child(gestion, "BUILD_IMANES"), typeof(imanes_constructor));
        Add(Child(gestion, "BUILD_HOJAS"), typeof(hojas_constructor));
        Add(Child(gestion, "BUILD_FUENTE"), typeof(fuentes_constructor));
        Add(Child(gestion, "BUILD_FRIGO"), typeof(frigo_constructor));
        Add(Child(gestion, "BUILD_MENU"), typeof(TUTORIAL_JS), typeof(OFERTA));
        Add(Child(gestion, "BUILD_PIXEL"), typeof(pixel_constructor), typeof(PIXEL_INPUT));
        Add(Child(gestion, "BUILD_INPUT"), typeof(INPUT_A));
        foreach (Transform t in gestion.transform) t.gameObject.SetActive(false);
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
