/*
 * Shows the score stored under PlayerPrefs "KEY_6_1" in the free app and hides itself when
 * TIPO_APP_PAID is 1. Every frame Update compares the stored score with the cached miscore. Only
 * on a change does it split the score into digits, send them to both TextBoxes and start a pulse
 * animation. Start records the y scale that the animation uses as the rest size for both axes.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using CatlikeCoding.TextBox;

[Serializable]
public class SCORE_JS : MonoBehaviour
{
    public TextBox TB_SCORE;
    public TextBox TB_SCORE_borde;
    public int modo;
    /// <summary>
    /// -1 differs from any stored score other than -1 (a missing key reads 0), so the first Update
    /// draws the score.
    /// </summary>
    private int miscore = -1;
    private string miscore_str;
    private string[] miscore_str_a = new string[6];
    private int numero;
    private int valor;
    private float scale;
    
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 1) gameObject.SetActive(false);
        else scale = transform.localScale.y;
    }
    
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 0 && PlayerPrefs.GetInt("KEY_6_1") != miscore)
        {
            miscore = PlayerPrefs.GetInt("KEY_6_1");
            // Only the length of this string is used, to bound the digit loop below.
            if (miscore == 0) miscore_str = "0";
            else miscore_str = RuntimeServices.op_Addition((object) miscore, string.Empty);
            numero = miscore;
            // Clears the digit slots so a shorter new score leaves no digits from the previous
            // one.
            for (int i = 0; i < miscore_str_a.Length; i++) miscore_str_a[i] = null;
            // Digits are stored least significant first: 305 gives "5","0","3",null,null,null.
            // Scores over six digits show their last six.
            for (int i2 = 0; i2 < miscore_str.Length && i2 < miscore_str_a.Length; i2++)
            {
                valor = numero % 10;
                numero = numero / 10;
                miscore_str_a[i2] = RuntimeServices.op_Addition(string.Empty, (object) valor);
            }
            StartCoroutine(ANIMAR_BOTON(gameObject, scale));
            TB_SCORE.print_score(miscore_str_a[0], miscore_str_a[1], miscore_str_a[2], miscore_str_a[3], miscore_str_a[4], miscore_str_a[5], miscore, modo);
            TB_SCORE_borde.print_score_borde(RuntimeServices.op_Addition(string.Empty, (object) miscore), modo);
        }
    }
    
    public virtual IEnumerator ANIMAR_BOTON(GameObject GO, float tamano)
    {
        if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 0)
        {
            float x = tamano;
            float y = tamano;
            float a_a = 0;
            // Each phase runs ten steps, with a_a going 0, 0.05 … 0.45 and a 0.01 s wait before
            // each step. Each step lerps from the current scale, so the growth compounds.
            do
            {
                yield return new WaitForSeconds(0.01f);
                var n = Mathf.Lerp(GO.transform.localScale.y, GO.transform.localScale.y * 1.2f, a_a);
                var p = GO.transform.localScale;
                p.y = n;
                GO.transform.localScale = p;
                a_a += 0.05f;
            } while (a_a < 0.5f);
            // This phase returns y toward its rest value while stretching x toward 1.1 times its
            // current value.
            a_a = 0;
            do
            {
                yield return new WaitForSeconds(0.01f);
                var n2 = Mathf.Lerp(GO.transform.localScale.y, y, a_a);
                var p2 = GO.transform.localScale;
                p2.y = n2;
                GO.transform.localScale = p2;
                var n3 = Mathf.Lerp(GO.transform.localScale.x, GO.transform.localScale.x * 1.1f, a_a);
                var p3 = GO.transform.localScale;
                p3.x = n3;
                GO.transform.localScale = p3;
                a_a += 0.05f;
            } while (a_a < 0.5f);
            a_a = 0;
            do
            {
                yield return new WaitForSeconds(0.01f);
                var n4 = Mathf.Lerp(GO.transform.localScale.x, x, a_a);
                var p4 = GO.transform.localScale;
                p4.x = n4;
                GO.transform.localScale = p4;
                a_a += 0.05f;
            } while (a_a < 0.5f);
            // Both axes are set exactly to tamano, because the lerps stop short of their targets.
            var escalaX = GO.transform.localScale;
            escalaX.x = x;
            GO.transform.localScale = escalaX;
            var escalaY = GO.transform.localScale;
            escalaY.y = y;
            GO.transform.localScale = escalaY;
        }
    }
    
    public virtual void Main()
    { }
}
