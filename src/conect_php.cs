/*
 * Runs server requests as coroutines for referral codes and promo codes, turning each reply into
 * saved preferences, coin changes, toasts and sounds. Start must run first, because every
 * coroutine builds its address from the static URL it sets. All coroutines share the static w and
 * formText, so each one overwrites what another left there. Each coroutine waits a fixed delay and
 * treats a request whose upload progress is still zero as a connection failure. Otherwise it waits
 * for completion, and it shows IDIOM[6] on either kind of failure. CREARIDUNICO and REFERIDOS step
 * JS_REF.Static_idpag back on failure and forward on success.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class conect_php : MonoBehaviour
{
    [NonSerialized]
    public static object URL = null;
    [NonSerialized]
    public static object formText = null;
    [NonSerialized]
    public static WWW w = null;
    public virtual void Start()
    {
        URL = Environment.GetEnvironmentVariable("PROMO_URL") ?? "http://promo.example/memocool_ios/";
    }
    public virtual void Update()
    {
    }
    public static IEnumerator VALIDARREFERIDO(string codereal)
    {
        Debug.Log("VALIDARREFERIDO");
        WWWForm form = new WWWForm();
        // The code needs at least four dash-separated parts, or indexing code[3] throws. For
        // "AB-CD-EF-GH" the field sent is "ABCDEFGH", and any fifth part is dropped.
        string[] code = codereal.Split("-"[0]);
        form.AddField("code", RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(code[0], string.Empty), code[1]), string.Empty), code[2]), string.Empty), code[3]));
        w = new WWW(RuntimeServices.op_Addition(URL, "REF_referir.php"), form);
        yield return new WaitForSeconds(2);
        // After the two-second wait, zero upload progress is taken as no connection, and the
        // request is dropped without waiting for it to finish.
        if (w.uploadProgress == 0)
        {
            Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
            w.Dispose();
        }
        else
        {
            yield return w;
            if (w.error != null)
            {
                MonoBehaviour.print(w.error);
                w.Dispose();
                Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
            }
            else
            {
formText = w.text;
                Debug.Log(formText.ToString());
                // Any reply containing TRUE anywhere counts as accepted: the player gets 500 coins
                // and TUREFERENCIA is set to 1. Every other reply shows IDIOM[4].
                if (formText.ToString().Contains("TRUE"))
                {
                    Toast.Add_msg_id(GESTION_JS.IDIOM[111]);
                    VAR_STATIC.MEMOCOIN += 500;
                    Toast.Add_msg_id(GESTION_JS.IDIOM[112]);
                    PlayerPrefs.SetInt("TUREFERENCIA", 1);
                }
                else
                  Toast.Add_msg_id(GESTION_JS.IDIOM[4]);
                w.Dispose();
                yield return new WaitForSeconds(1f);
                // Raised one second after the reply is handled.
                BANNER_ADAPTER.inter = true;
            }
        }
    }
    public static IEnumerator CREARIDUNICO()
    {
        // Plain GET with no form; the reply text becomes the player's own code.
        w = new WWW(RuntimeServices.op_Addition(URL, "REF_newid.php"));
        yield return new WaitForSeconds(2);
        if (w.uploadProgress == 0)
        {
            Debug.Log("error1");
            Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
            // Failure steps the page counter back, while success at the end steps it forward.
            JS_REF.Static_idpag--;
            w.Dispose();
        }
        else
        {
            yield return w;
            if (w.error != null)
            {
                Debug.Log("error2");
                MonoBehaviour.print(w.error);
                w.Dispose();
                Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
                JS_REF.Static_idpag--;
            }
            else
            {
                formText = w.text;
                // Stored verbatim; REFERIDOS later splits it on dashes and needs four parts.
                PlayerPrefs.SetString("CODEREF", formText.ToString());
                w.Dispose();
                JS_REF.Static_idpag++;
            }
        }
    }
    public static IEnumerator REFERIDOS()
    {
        WWWForm form = new WWWForm();
        // Same dash stripping as VALIDARREFERIDO, applied to the code saved by CREARIDUNICO.
        var code = PlayerPrefs.GetString("CODEREF").Split("-"[0]);
        form.AddField("code", RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(code[0], string.Empty), code[1]), string.Empty), code[2]), string.Empty), code[3]));
        w = new WWW(RuntimeServices.op_Addition(URL, "REF_referidos.php"), form);
        yield return new WaitForSeconds(2);
        if (w.uploadProgress == 0)
        {
            Debug.Log("error1");
            Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
            JS_REF.Static_idpag--;
            w.Dispose();
        }
        else
        {
            yield return w;
            if (w.error != null)
            {
                Debug.Log("error2");
                MonoBehaviour.print(w.error);
                w.Dispose();
                Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
                JS_REF.Static_idpag--;
            }
            else
            {
                formText = w.text;
                // The reply is parsed as the referral count and saved as TUSREFERIDOS.
                PlayerPrefs.SetInt("TUSREFERIDOS", UnityBuiltins.parseInt(formText.ToString()));
                Debug.Log(RuntimeServices.op_Addition("TUSREFERIDOS", formText.ToString()));
                w.Dispose();
                JS_REF.Static_idpag++;
            }
        }
    }
    public static IEnumerator VALIDARCODE(string code)
    {
        // Shown before sending; this coroutine waits three seconds instead of two.
        Toast.Add_msg_id(GESTION_JS.IDIOM[7]);
        WWWForm form = new WWWForm();
        form.AddField("code", code);
        w = new WWW(RuntimeServices.op_Addition(URL, "code.php"), form);
        yield return new WaitForSeconds(3);
        if (w.uploadProgress == 0)
        {
            Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
            w.Dispose();
        }
        else
        {
            yield return w;
            if (w.error != null)
            {
                MonoBehaviour.print(w.error);
                w.Dispose();
                Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
            }
            else
            {
formText = w.text;
                Debug.Log(formText.ToString());
                // The reply is underscore-separated: field 0 is the status, and on TRUE fields 1
                // to 3 are parsed as integers, so "TRUE_1_2_300" calls CHECKCODE(1, 2, 300).
                var split_php = formText.ToString().Split("_"[0]);
                // Logged for every completed reply, whatever its status.
                LOG_A.analytics("CODEPROMO", "CODE", RuntimeServices.op_Addition(string.Empty, code), 0);
                if (split_php[0] == "TRUE")
                {
                    // A true result from CHECKCODE shows IDIOM[1] and grants nothing; a false one
                    // applies field 3 as the reward.
                    if (GESTION_JS.CHECKCODE(UnityBuiltins.parseInt(split_php[1]), UnityBuiltins.parseInt(split_php[2]), UnityBuiltins.parseInt(split_php[3])))
                    {
                        Toast.Add_msg_id(GESTION_JS.IDIOM[1]);
                        yield return new WaitForSeconds(1);
                        sound.sonidosolo(28);
                    }
                    else
                    {
                        LOG_A.analytics("MEMOCOINS", "CODE", RuntimeServices.op_Addition(string.Empty, (object)UnityBuiltins.parseInt(split_php[3])), UnityBuiltins.parseInt(split_php[3]));
                        sound.sonidosolo(26);
                        // The value 555 removes ads instead of granting coins.
                        if (UnityBuiltins.parseInt(split_php[3]) == 555)
                        {
                            Toast.Add_msg_id("ADS FREE");
                            BANNER_ADAPTER.sverbaner = false;
                            // KEY_6_4 is written before KEY_6_5, with a short pause between them.
                            // newscena copies KEY_6_4 into TEMPLITE only while KEY_6_5 is still 0.
                            PlayerPrefs.SetInt("KEY_6_4", 1);
                            yield return new WaitForSeconds(0.1f);
                            PlayerPrefs.SetInt("KEY_6_5", 1);
                        }
                        else
                        {
                            // Any other amount is added to the coins, and above 999 it also
                            // removes ads. For example, 1500 adds 1500 coins and sets both keys,
                            // while 999 only adds coins.
                            VAR_STATIC.MEMOCOIN += UnityBuiltins.parseInt(split_php[3]);
                            Toast.Add_msg_id(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(GESTION_JS.IDIOM[2], " "), split_php[3]), " "), GESTION_JS.IDIOM[3]));
                            if (UnityBuiltins.parseInt(split_php[3]) > 999)
                            {
                                Toast.Add_msg_id("ADS FREE");
                                BANNER_ADAPTER.sverbaner = false;
                                PlayerPrefs.SetInt("KEY_6_4", 1);
                                yield return new WaitForSeconds(0.1f);
                                PlayerPrefs.SetInt("KEY_6_5", 1);
                            }
                        }
                        yield return new WaitForSeconds(1);
                        sound.sonidosolo(26);
                    }
                }
                else
                {
                    // FALSE shows IDIOM[4], FIN shows IDIOM[5], and any other status shows
                    // IDIOM[6], each followed by sound 28.
                    if (split_php[0] == "FALSE")
                    {
                        Toast.Add_msg_id(GESTION_JS.IDIOM[4]);
                        yield return new WaitForSeconds(1);
                        sound.sonidosolo(28);
                    }
                    else
                    {
                        if (split_php[0] == "FIN")
                        {
                            Toast.Add_msg_id(GESTION_JS.IDIOM[5]);
                            yield return new WaitForSeconds(1);
                            sound.sonidosolo(28);
                        }
                        else
                        {
                            Toast.Add_msg_id(GESTION_JS.IDIOM[6]);
                            yield return new WaitForSeconds(1);
                            sound.sonidosolo(28);
                        }
                    }
                }
                w.Dispose();
                yield return new WaitForSeconds(1);
                BANNER_ADAPTER.inter = true;
            }
        }
    }
}
