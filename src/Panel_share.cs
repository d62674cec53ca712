/*
 * Captures an image from a separate camera and passes it, with share text, to the adapter's
 * Android share. Update polls the static share value and starts METODO_CAPTURAR with it when it is
 * nonzero, then resets it so each request runs once. A value of 1 gives an 880x1440 capture. Any
 * other value first loads the "marco" scene additively when MARCO_JS.TIENESMARCO is false, then
 * gives a 1280x1280 capture. Start creates the capture camera only when CS_A was left unassigned,
 * so the capture methods depend on GO_CAMARA and CAMARA existing by then.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Panel_share : MonoBehaviour
{
    public CS_ADAPTER CS_A;
    public GameObject CAMARA_HERE;
    public GameObject GO_CAMARA_FOTOS;
    public GameObject GO_CAMARA;
    public Camera CAMARA;
    [NonSerialized]
    public static int share;
    private RenderTexture rt;
    private Texture2D screenShot;
    private float resHeight;
    private float resWidth;
    private Texture2D tex;
    private string texto;
    
    public virtual void Start()
    {
        if (CS_A == null)
        {
            CS_A = (CS_ADAPTER) GameObject.Find("CS").GetComponent("CS_ADAPTER");
            GO_CAMARA = (GameObject) GameObject.Instantiate(GO_CAMARA_FOTOS, new Vector3(22f, 0.0f, -5f), Quaternion.identity);
            CAMARA = (Camera) GO_CAMARA.GetComponent(typeof (Camera));
            print("Cargar cs");
        }
        resHeight = (float) Screen.height;
        resWidth = (float) Screen.width;
    }
    
    public virtual string ScreenShotName(int width, int height)
    {
        // Only {0} appears in the literal parts. For example, with INPUT_A.OPEN of 7 the result is
        // "<dataPath>/screenshots/note_7.png", and width, height and time are used only if OPEN
        // itself contains {1} to {3}.
        string str = RuntimeServices.op_Addition(RuntimeServices.op_Addition("{0}/screenshots/note_", (object) INPUT_A.OPEN), ".png");
        return string.Format(str, (object) Application.dataPath, (object) width, (object) height, (object) DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
    }
    
    public virtual Texture2D capturar_I()
    {
        LOG_A.analytics("SHARE", "CAPTURA", "INSTAGRAM", 0);
        print("capturar_I");
        GO_CAMARA.SetActive(true);
        // The camera renders into a temporary target, which is made active so ReadPixels copies
        // from it. Both bindings are cleared before the target is destroyed. The camera is then
        // switched off so it renders only on request.
        rt = new RenderTexture(1280, 1280, 24);
        CAMARA.targetTexture = rt;
        // The returned texture is owned by the caller; METODO_CAPTURAR destroys it after sharing.
        screenShot = new Texture2D(1280, 1280, TextureFormat.RGB24, false);
        CAMARA.Render();
        RenderTexture.active = rt;
        screenShot.ReadPixels(new Rect(0.0f, 0.0f, 1280f, 1280f), 0, 0);
        CAMARA.targetTexture = null;
        RenderTexture.active = null;
        UnityEngine.Object.Destroy(rt);
        GO_CAMARA.SetActive(false);
        return screenShot;
    }
    
    public virtual Texture2D capturar()
    {
        LOG_A.analytics("SHARE", "CAPTURA", "NORMAL", 0);
        print("capturar");
        GO_CAMARA.SetActive(true);
        // This is the same sequence as capturar_I, using an 880 by 1440 portrait size.
        rt = new RenderTexture(880, 1440, 24);
        CAMARA.targetTexture = rt;
        screenShot = new Texture2D(880, 1440, TextureFormat.RGB24, false);
        CAMARA.Render();
        RenderTexture.active = rt;
        screenShot.ReadPixels(new Rect(0.0f, 0.0f, 880f, 1440f), 0, 0);
        CAMARA.targetTexture = null;
        RenderTexture.active = null;
        UnityEngine.Object.Destroy(rt);
        GO_CAMARA.SetActive(false);
        return screenShot;
    }
    
    public virtual IEnumerator METODO_CAPTURAR(int share2)
    {
        print(RuntimeServices.op_Addition((object) share, " share"));
        if (share2 == 1)
        {
            sound.sonidosolo(31);
            tex = capturar();
        }
        else
        {
            // The capture waits for the additive load to finish, plus one more second.
            if (!MARCO_JS.TIENESMARCO)
            {
                AsyncOperation async = Application.LoadLevelAdditiveAsync("marco");
                yield return (object) async;
                yield return (object) new WaitForSeconds(1f);
            }
            sound.sonidosolo(31);
            tex = capturar_I();
        }
        // An even MYFORMATO sends no text. An odd one sends title, newline, message, newline. With
        // an empty title and message "hi", the result is "\nhi\n".
        if (PANEL_JS.MYFORMATO % 2 == 0)
        {
            texto = string.Empty;
        }
        else if (INPUT_A.OPEN_titulo != string.Empty)
        {
            texto = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(INPUT_A.OPEN_titulo, "\n"), INPUT_A.OPEN_mensaje), "\n");
        }
        else
        {
            texto = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("\n", INPUT_A.OPEN_titulo), string.Empty), INPUT_A.OPEN_mensaje), "\n");
        }
        // The shared text is texto, then IDIOM[73], a newline and the market URL. The texture is
        // destroyed as soon as this call returns.
        CS_A.SHARE_ANDROID(tex, GESTION_JS.IDIOM[75], RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(texto, string.Empty), GESTION_JS.IDIOM[73]), "\n"), VAR_STATIC.URL_MARKET_WEB));
        UnityEngine.Object.Destroy(tex);
    }
    
    public virtual void Update()
    {
        if (share != 0)
        {
            // The value is passed as an argument because share is cleared right after.
            StartCoroutine(METODO_CAPTURAR(share));
            share = 0;
        }
    }
    
    public virtual void Main()
    { }
}
