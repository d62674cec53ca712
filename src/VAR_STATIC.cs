/*
 * Holds app-wide static settings and counters, fills them from PlayerPrefs in the Start coroutine,
 * and keeps the two FRIGO sprites and the saved MEMOCOIN value in step with them each frame. Start
 * loads FONT, FRIGO and MEMOCOIN. When TIPO_APP_PAID is 0 it also grants startup bonuses. It then
 * sets LAPSUS, which lets Update begin watching. Update compares FRIGO and MEMOCOIN with the
 * private copies OLD_FRIGO and MY_MEMOCOIN. A FRIGO change reloads sprites through LOAD_FRIGO, a
 * MEMOCOIN rise runs the animarscore coroutine, which saves it, and a drop is saved at once.
 * Because both are public statics, assigning them anywhere is enough for Update to react.
 */
using System;
using UnityEngine;

[Serializable]
public class VAR_STATIC : MonoBehaviour
{
    [NonSerialized]
    public static string URL_MARKET_WEB;

    [NonSerialized]
    public static string URL_MARKET;

    [NonSerialized]
    public static string URL_TWITTER;

    [NonSerialized]
    public static string URL_FACEBOOK;

    [NonSerialized]
    public static string URL_INSTAGRAM;

    [NonSerialized]
    public static string URL_PINTEREST;

    [NonSerialized]
    public static string URL_GPLUS;

    [NonSerialized]
    public static string URL_BLOG_es;

    [NonSerialized]
    public static string URL_BLOG_en;

    [NonSerialized]
    public static string URL_FAQ_es;

    [NonSerialized]
    public static string URL_FAQ_en;

    [NonSerialized]
    public static string URL_REF_es;

    [NonSerialized]
    public static string URL_REF_en;

    [NonSerialized]
    public static int RED;

    [NonSerialized]
    public static int SHARE;

    [NonSerialized]
    public static int BANNERACTIVE;

    [NonSerialized]
    public static int ADSACTIVE;

    [NonSerialized]
    public static int IDIOMA;

    [NonSerialized]
    public static int FONT;

    [NonSerialized]
    public static int SOUND;

    [NonSerialized]
    public static int SOUNDGAME;

    [NonSerialized]
    public static int MEMOCOIN;

    /// <summary>
    /// Last MEMOCOIN value that was saved or animated; any gap between it and MEMOCOIN is what
    /// Update acts on.
    /// </summary>
    [NonSerialized]
    public static int MY_MEMOCOIN;

    [NonSerialized]
    public static int FRIGO;

    /// <summary>
    /// FRIGO value whose sprites are currently shown; Update compares it with FRIGO to detect a
    /// change.
    /// </summary>
    private int OLD_FRIGO;

    [NonSerialized]
    public static int RENDIMIENTO;

    [NonSerialized]
    public static int RANDOM;

    public GameObject GO_FRIGO_F;

    public GameObject GO_FRIGO_H;

    [NonSerialized]
    public static bool LAPSUS;

    public GameObject score;

    public AnimationCurve curva;

    private PARTICLE_JS PART_JS;

    public VAR_STATIC()
    {
    }

    static VAR_STATIC()
    {
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run Start as a coroutine, which lets the bonus toast wait
    /// before showing.
    /// </summary>
    public new System.Collections.IEnumerator Start()
    {
        FONT = PlayerPrefs.GetInt("FONT");
        URL_MARKET_WEB = "http://www.notes-app.example";
        URL_MARKET = "https://play.google.com/store/apps/details?id=com.example.notes";
        URL_TWITTER = "https://twitter.com/example_notes";
        URL_FACEBOOK = "https://www.facebook.com/pages/ExampleNotes/000000000000000";
        URL_INSTAGRAM = "https://instagram.com/example_notes/";
        URL_PINTEREST = "https://www.pinterest.com/example_notes/";
        URL_GPLUS = "https://plus.google.com/000000000000000000000/posts";
        URL_BLOG_es = "http://www.studio.example/blog/es/how-to-get-memocoins-es/";
        URL_BLOG_en = "http://www.studio.example/blog/en/how-to-get-memocoins/";
        URL_FAQ_es = "http://www.studio.example/blog/es/memocool-plus-faq-es";
        URL_FAQ_en = "http://www.studio.example/blog/en/memocool-plus-faq";
        URL_REF_es = "http://www.studio.example/blog/es/referidos";
        URL_REF_en = "http://www.studio.example/blog/en/referrals";
        FRIGO = PlayerPrefs.GetInt("FRIGO");
        // Seeds KEY_6_1 on first run: it copies KEY_098 when that exists, otherwise it starts at
        // 500.
        if (!PlayerPrefs.HasKey("KEY_6_1"))
        {
            if (!PlayerPrefs.HasKey("KEY_098"))
                PlayerPrefs.SetInt("KEY_6_1", 500);
            else
                PlayerPrefs.SetInt("KEY_6_1", PlayerPrefs.GetInt("KEY_098"));
        }
        MEMOCOIN = PlayerPrefs.GetInt("KEY_6_1");
        // Syncing MY_MEMOCOIN and OLD_FRIGO to the loaded values keeps Update from treating the
        // initial load as a change.
        MY_MEMOCOIN = MEMOCOIN;
        OLD_FRIGO = FRIGO;
        LOAD_FRIGO(true);
        if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 0)
        {
            if (!PlayerPrefs.HasKey("FECHA"))
                PlayerPrefs.SetString("FECHA", "MM/dd/yyyy");
            if (!PlayerPrefs.HasKey("RESIDUAL"))
                PlayerPrefs.SetInt("RESIDUAL", 0);
            // A nonzero RESIDUAL adds 50 once and is reset to 0 so it is not paid again; since
            // MY_MEMOCOIN was already synced, Update sees the raise after LAPSUS turns true and
            // animates and saves it.
            if (PlayerPrefs.GetInt("RESIDUAL") != 0)
            {
                MEMOCOIN += 50;
                yield return new WaitForSeconds(1f);
                Toast.Add_msg_id(GESTION_JS.IDIOM[67] + " 50 " + GESTION_JS.IDIOM[3]);
                sound.sonidosolo(26);
                PlayerPrefs.SetInt("RESIDUAL", 0);
            }
            if (!PlayerPrefs.HasKey("KEY_6_3"))
                PlayerPrefs.SetInt("KEY_6_3", 0);
            // RED copies KEY_6_3 only while it is below 7; values of 7 or more give -1.
            if (PlayerPrefs.GetInt("KEY_6_3") < 7)
                RED = PlayerPrefs.GetInt("KEY_6_3");
            else
                RED = -1;
            // The first run only creates KEY_6_2, so no daily bonus then. Later runs add 25
            // whenever today's MM/dd/yyyy text differs from FECHA, then store today, so it pays at
            // most once per date. FECHA starts as the pattern text itself, which never equals a
            // real date, so the first later run pays.
            if (!PlayerPrefs.HasKey("KEY_6_2"))
                PlayerPrefs.SetInt("KEY_6_2", 0);
            else if ((DateTime.Now.ToString("MM/dd/yyyy") != PlayerPrefs.GetString("FECHA")))
            {
                MEMOCOIN += 25;
                LOG_A.analytics("MEMOCOINS", "DIARIO", DateTime.Now.ToString("MM/dd/yyyy"), 25);
                Toast.Add_msg_id(GESTION_JS.IDIOM[79]);
                PlayerPrefs.SetString("FECHA", DateTime.Now.ToString("MM/dd/yyyy"));
            }
            SHARE = PlayerPrefs.GetInt("KEY_6_2");
        }
        yield return new WaitForSeconds(0.1f);
        LAPSUS = true;
        // Found by object name; animarscore needs it to start the particle effect on score.
        PART_JS = (PARTICLE_JS)GameObject.Find("Particulas_u").GetComponent("PARTICLE_JS");
    }

    /// <summary>
    /// Slides score in x by evaluating curva from 3 down to 0 in steps of 0.025, about 120 steps at
    /// least 0.01 s apart. The first time the value falls below 2, it saves MEMOCOIN to KEY_6_1,
    /// plays sound 26, waits half a second and fires the particle effect; detonado keeps that from
    /// repeating.
    /// </summary>
    public new System.Collections.IEnumerator animarscore()
    {
        if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 0)
        {
            score.gameObject.SetActive(true);
            bool detonado = false;
            float a_a = 3;
            while (a_a >= 0)
            {
                if (!(a_a >= 2) && !detonado)
                {
                    detonado = true;
                    // A raised MEMOCOIN reaches PlayerPrefs only here, partway through the
                    // animation.
                    PlayerPrefs.SetInt("KEY_6_1", MEMOCOIN);
                    MY_MEMOCOIN = MEMOCOIN;
                    sound.sonidosolo(26);
                    yield return new WaitForSeconds(0.5f);
                    StartCoroutine(PART_JS.detonarmagia(score));
                }
                yield return new WaitForSeconds(0.01f);
                Vector3 position = score.transform.localPosition;
                position.x = curva.Evaluate(a_a);
                score.transform.localPosition = position;
                a_a -= 0.025f;
            }
            score.gameObject.SetActive(false);
        }
    }

    public void Update()
    {
        var a = true;
        if (LAPSUS == a)
        {
            if (OLD_FRIGO != FRIGO)
            {
                LOAD_FRIGO(false);
                OLD_FRIGO = FRIGO;
            }
            if (MY_MEMOCOIN != MEMOCOIN)
            {
                // A rise is animated and saved later by animarscore, while a drop is saved
                // immediately. MY_MEMOCOIN is updated in both branches right away, so one change
                // starts only one coroutine.
                if (MY_MEMOCOIN < MEMOCOIN)
                {
                    StartCoroutine(animarscore());
                    MY_MEMOCOIN = MEMOCOIN;
                }
                else
                {
                    PlayerPrefs.SetInt("KEY_6_1", MEMOCOIN);
                    MY_MEMOCOIN = MEMOCOIN;
                }
            }
        }
    }

    /// <summary>
    /// Draws i from 1 to 11 (the int Range upper bound is exclusive) until POSEER[i - 1] is true,
    /// then stores i in RANDOM. For example, if only POSEER[3] is true, it loops until i is 4.
    /// FRIGO itself is not changed.
    /// </summary>
    public static void NEXT_FRIGO()
    {
        var n = true;
        var a = true;
        int i = default(int);
        while ((a ? 1 : 0) == 1)
        {
            i = UnityEngine.Random.Range(1, 12);
            if (frigo_constructor.POSEER[i - 1] == n)
                a = false;
        }
        if (!a)
            PlayerPrefs.SetInt("RANDOM", i);
    }

    /// <summary>
    /// Refreshes ownership through GESTION_JS.POSEERFRIGO, then picks the atlas id: FRIGO up to 12
    /// adds 12 (5 gives 17), above 12 adds 25 (13 gives 38). The sprite names are "n" + FRIGO + "h"
    /// and "b". Only the Start call passes true, which first calls NEXT_FRIGO when RANDOM is
    /// nonzero.
    /// </summary>
    public new void LOAD_FRIGO(bool boo)
    {
        GESTION_JS.POSEERFRIGO();
        int id = default(int);
        if (boo)
        {
            if (PlayerPrefs.GetInt("RANDOM") != 0)
                NEXT_FRIGO();
            if (FRIGO <= 12)
                id = FRIGO + 12;
            else
                id = FRIGO + 25;
            ((SpriteRenderer)GO_FRIGO_H.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(id, "n" + FRIGO + "h");
            ((SpriteRenderer)GO_FRIGO_F.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(id, "n" + FRIGO + "b");
        }
        else
        {
            if (FRIGO <= 12)
                id = FRIGO + 12;
            else
                id = FRIGO + 25;
            ((SpriteRenderer)GO_FRIGO_H.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(id, "n" + FRIGO + "h");
            ((SpriteRenderer)GO_FRIGO_F.gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(id, "n" + FRIGO + "b");
        }
        LOG_A.analytics("LOG", "FRIGO", "#" + FRIGO, FRIGO);
    }
}
