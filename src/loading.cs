/*
 * Prepares saved settings on launch, picks the fridge sprites, then loads the memocool scene
 * additively and removes itself. On first launch it sets the KEY_6_4 and KEY_6_5 flags to 0,
 * chooses language and font from the system language and saves them, and sets FRIGO to 1. Start
 * counts sessions on every launch and sets delete once the scene load completes. Update then
 * destroys nevera and this object.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class loading : MonoBehaviour
{
    public GameObject nevera = null;
    public GameObject GO_FRIGO_H = null;
    public GameObject GO_FRIGO_F = null;
    public int numero = 0;
    public bool delete = false;
    public virtual IEnumerator Start()
    {
        int FRIGO = default(int);
        if (!PlayerPrefs.HasKey("KEY_6_5"))
        {
            PlayerPrefs.SetInt("KEY_6_4", 0);
            PlayerPrefs.SetInt("KEY_6_5", 0);
        }
        // Incremented on every launch; a missing key reads as 0, so the first session is 1.
        PlayerPrefs.SetInt("SESION", PlayerPrefs.GetInt("SESION") + 1);
        Debug.Log(RuntimeServices.op_Addition("SESION ", PlayerPrefs.GetInt("SESION")));
        // A missing FRIGO key marks the first launch.
        if (!PlayerPrefs.HasKey("FRIGO"))
        {
            // The language enum becomes its name string through concatenation, so the comparisons
            // below match enum names.
            var s = RuntimeServices.op_Addition(Application.systemLanguage, string.Empty);
            if (s == "Spanish") PlayerPrefs.SetInt("IDIOMA", 1); else if (s == "Portuguese") PlayerPrefs.SetInt("IDIOMA", 6); else if (s == "French") PlayerPrefs.SetInt("IDIOMA", 3); else if (s == "German") PlayerPrefs.SetInt("IDIOMA", 4); else if (s == "Italian") PlayerPrefs.SetInt("IDIOMA", 5); else PlayerPrefs.SetInt("IDIOMA", 2);
            comprobaridiomateclado();
            StartCoroutine(GESTION_JS.guardarcambiosmenu(PlayerPrefs.GetInt("IDIOMA"), 7));
            PlayerPrefs.SetInt("FRIGO", 1);
            PlayerPrefs.SetInt("RANDOM", 0);
            FRIGO = 1;
        }
        else
        {
            // On later launches, a nonzero RANDOM replaces the saved FRIGO before it is read.
            if (PlayerPrefs.GetInt("RANDOM") != 0)
            {
                Debug.Log("HOLA22");
                PlayerPrefs.SetInt("FRIGO", PlayerPrefs.GetInt("RANDOM"));
            }
        }
        FRIGO = PlayerPrefs.GetInt("FRIGO");
        int MOSTARFRIGO = default(int);
        Debug.Log(RuntimeServices.op_Addition("FRIGO a ", PlayerPrefs.GetInt("FRIGO")));
        // The sprite index is FRIGO + 12 up to 12 and FRIGO + 25 above. FRIGO 3 gives index 15
        // with sprites n3h and n3b, while FRIGO 13 gives index 38.
        if (FRIGO <= 12)
            MOSTARFRIGO = FRIGO + 12;
        else
            MOSTARFRIGO = FRIGO + 25;
        Debug.Log(RuntimeServices.op_Addition("MOSTARFRIGO:", MOSTARFRIGO));
        ((SpriteRenderer)GO_FRIGO_H.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(MOSTARFRIGO, RuntimeServices.op_Addition(RuntimeServices.op_Addition("n", FRIGO), "h"));
        ((SpriteRenderer)GO_FRIGO_F.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(MOSTARFRIGO, RuntimeServices.op_Addition(RuntimeServices.op_Addition("n", FRIGO), "b"));
        // The ratio is only logged.
        float ratio = UnityBuiltins.parseFloat(Screen.height) / UnityBuiltins.parseFloat(Screen.width);
        AsyncOperation async = null;
        Debug.Log(ratio);
        async = Application.LoadLevelAdditiveAsync("memocool");
        // Start pauses here until the additive load finishes.
        yield return async;
        delete = true;
        // Fills FONT when an earlier install has FRIGO but no FONT; on first launch it is already
        // set above.
        if (!PlayerPrefs.HasKey("FONT"))
            comprobaridiomateclado();
    }
    public virtual void comprobaridiomateclado()
    {
        var pais = RuntimeServices.op_Addition(Application.systemLanguage, string.Empty);
        // FONT is 1 for Japanese and the Chinese variants, 2 for the other listed languages, and 0
        // for everything else.
        if (pais == "Japanese") PlayerPrefs.SetInt("FONT", 1); else if (pais == "Chinese") PlayerPrefs.SetInt("FONT", 1); else if (pais == "ChineseSimplified") PlayerPrefs.SetInt("FONT", 1); else if (pais == "ChineseTraditional") PlayerPrefs.SetInt("FONT", 1); else if (pais == "Russian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Greek") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Belarusian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Czech") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Turkish") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Latvian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Lithuanian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Romanian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "SerboCroatian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Slovak") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Slovenian") PlayerPrefs.SetInt("FONT", 2); else if (pais == "Ukrainian") PlayerPrefs.SetInt("FONT", 2); else PlayerPrefs.SetInt("FONT", 0);
        Debug.Log(RuntimeServices.op_Addition("[idioma] ", Application.systemLanguage));
        Debug.Log(RuntimeServices.op_Addition("[FONT] ", PlayerPrefs.GetInt("FONT")));
    }
    public virtual void Update()
    {
        // Checked every frame; destroying this object stops further checks.
        if (delete == true)
        {
            Debug.Log("BORRANDO LOADING");
            UnityEngine.Object.Destroy(nevera);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
