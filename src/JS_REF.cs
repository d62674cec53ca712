/*
 * Drives a referral screen: other scripts set the static Static_idPARTE, Static_idpag and
 * Static_foto, and Update compares them with this instance's last shown values to switch panel
 * parts, rebuild the current step page, or capture and share an image. Start finds the CS_ADAPTER,
 * then CARGARPAG picks the first step depending on whether a CODEREF preference is stored.
 * OnEnable resets a daily count of watched videos and decides whether the ad button is enabled.
 * Texts come from GESTION_JS.IDIOM with fonts from COLOR_ARRAY.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using CatlikeCoding.TextBox;
using UnityScript.Lang;

[Serializable]
public class JS_REF : MonoBehaviour
{
	public CS_ADAPTER CS_A;

	public BANNER_ADAPTER BANNER_ADAPTER;

	public Texture2D tex;

	public GameObject GO_CAMARA;

	public Camera CAMARA;

	public GameObject panelcobro;

	public BoxCollider panelreferido;

	private RenderTexture rt;

	[NonSerialized]
	public static bool Static_foto;

	private Texture2D screenShot;

	private byte[] bytes;

	private string filename;

	public GameObject[] GO_PARTES;

	public TextBox[] REFTX;

	public GameObject[] PASOS;

	public SpriteRenderer[] ICONO;

	public TextBox tx_ads;

	public BoxCollider BUTTON_IRCODE;

	[NonSerialized]
	public static int Static_idPARTE;

	[NonSerialized]
	public static int actual_idPARTE;

	[NonSerialized]
	public static int Static_idpag;

	private int actual_idpag;

	private int pag;

	private int validar;

	public JS_REF()
	{
		GO_PARTES = new GameObject[4];
		REFTX = new TextBox[10];
		PASOS = new GameObject[4];
		ICONO = new SpriteRenderer[4];
		actual_idpag = -1;
	}

	static JS_REF()
	{
		Static_idpag = 1;
	}

	public virtual void Start()
	{
		CS_A = GameObject.Find("CS").GetComponent<CS_ADAPTER>();
		CARGARPAG();
	}

	public virtual void OnEnable()
	{
		print((object)"OnEnable");
		// The banner adapter is looked up by the object name admob_2 only when none was assigned.
		if (!BANNER_ADAPTER)
		{
			BANNER_ADAPTER = GameObject.Find("admob_2").GetComponent<BANNER_ADAPTER>();
		}
		print(RuntimeServices.op_Addition("videovistos", (object)PlayerPrefs.GetInt("videovistos")));
		print(RuntimeServices.op_Addition("cargado()", (object)BANNER_ADAPTER.cargado()));
		// Today's date is stored as MM/dd/yyyy; on the first enable of a new day, or when no date
		// was stored yet, the watched-video count returns to 0.
		if (PlayerPrefs.GetString("FirstLaunchTime") == DateTime.Now.ToString("MM/dd/yyyy"))
		{
			print((object)"va bien FirstLaunchTime");
		}
		else
		{
			print((object)"reiniciar");
			PlayerPrefs.SetInt("videovistos", 0);
			PlayerPrefs.SetString("FirstLaunchTime", DateTime.Now.ToString("MM/dd/yyyy"));
		}
		// The ad button is enabled only while an ad is loaded and fewer than 3 videos were watched
		// today; otherwise text 151 appears when the count is exactly 3 and text 150 in every
		// other case, such as no ad loaded with a count of 1.
		if (BANNER_ADAPTER.cargado() && PlayerPrefs.GetInt("videovistos") < 3)
		{
			print((object)"ver ads");
			BUTTON_IRCODE.enabled = true;
			tx_ads.newtextwithstyle(GESTION_JS.IDIOM[93], COLOR_ARRAY.SELECTFONTAPP(2));
		}
		else
		{
			print((object)"no ads");
			BUTTON_IRCODE.enabled = false;
			if (PlayerPrefs.GetInt("videovistos") == 3)
			{
				tx_ads.newtextwithstyle(GESTION_JS.IDIOM[151], COLOR_ARRAY.SELECTFONTAPP(2));
			}
			else
			{
				tx_ads.newtextwithstyle(GESTION_JS.IDIOM[150], COLOR_ARRAY.SELECTFONTAPP(2));
			}
		}
	}

	public virtual void CARGARPAG()
	{
		// No stored code opens step 1 and a stored code opens step 3, which shows the code's
		// icons; both paths keep Static_idpag and actual_idpag equal so Update sees no pending
		// change.
		if (PlayerPrefs.GetString("CODEREF") == string.Empty)
		{
			Static_idpag = 1;
			actual_idpag = 1;
			mostar(1);
		}
		else
		{
			mostar(3);
			Static_idpag = 3;
			actual_idpag = 3;
		}
		MOSTRAR_PROMO(0, 0);
	}

	public virtual void MOSTRAR_PROMO(int idactual, int idnew)
	{
		// Only a move to part 0 refreshes texts; the referral panel collider is disabled once
		// TUREFERENCIA is 1.
		if (idnew == 0)
		{
			Debug.Log((object)"CARGAR TEXTO");
			REFTX[10].newtextwithstyle(GESTION_JS.IDIOM[94], COLOR_ARRAY.SELECTFONTAPP(3));
			if (PlayerPrefs.GetInt("TUREFERENCIA") == 1)
			{
				panelreferido.enabled = false;
				REFTX[11].newtextwithstyle(GESTION_JS.IDIOM[95], COLOR_ARRAY.SELECTFONTAPP(4));
			}
			else
			{
				panelreferido.enabled = true;
				REFTX[11].newtextwithstyle(GESTION_JS.IDIOM[96], COLOR_ARRAY.SELECTFONTAPP(4));
			}
		}
		// The old part is hidden before the new one is shown, so idactual equal to idnew leaves
		// that part active.
		GO_PARTES[idactual].SetActive(false);
		GO_PARTES[idnew].SetActive(true);
	}

	public virtual void Update()
	{
		// Static_foto is a one-shot request: it is cleared first, texts 1 and 7 are updated before
		// the capture, and the texture is destroyed right after SHARE_ANDROID returns.
		if (Static_foto)
		{
			Static_foto = false;
			REFTX[1].newtextwithstyle(GESTION_JS.IDIOM[108], COLOR_ARRAY.SELECTFONTAPP(0));
			REFTX[7].newtextwithstyle(GESTION_JS.IDIOM[109], COLOR_ARRAY.SELECTFONTAPP(0));
			tex = captura_ref();
			CS_A.SHARE_ANDROID(tex, GESTION_JS.IDIOM[108], RuntimeServices.op_Addition(RuntimeServices.op_Addition(GESTION_JS.IDIOM[108], "\n"), VAR_STATIC.URL_MARKET_WEB));
			UnityEngine.Object.Destroy(tex);
		}
		if (Static_idPARTE != actual_idPARTE)
		{
			// Moving to part 2 first reruns CARGARPAG, which also resets part 0 through
			// MOSTRAR_PROMO(0, 0), and then switches from the old part to part 2.
			if (Static_idPARTE == 2)
			{
				CARGARPAG();
			}
			MOSTRAR_PROMO(actual_idPARTE, Static_idPARTE);
			actual_idPARTE = Static_idPARTE;
		}
		if (Static_idpag != actual_idpag)
		{
			// Step 6 is shown as step 5, and Static_idpag itself is rewritten so the next frame
			// sees no change.
			if (Static_idpag == 6)
			{
				Static_idpag = 5;
			}
			actual_idpag = Static_idpag;
			mostar(actual_idpag);
		}
		if (validar == 1)
		{
			validar = 0;
		}
	}

	/// <summary>
	/// Maps each step to a PASOS panel index: step 1 to 1, steps 2 and 4 to 0, step 3 to 2, step 5
	/// to 3, while any other step keeps the previous pag; the closing loop then activates only
	/// PASOS[pag], so step 3 shows PASOS[2] and hides 0, 1 and 3.
	/// </summary>
	public virtual void mostar(int paso)
	{
		if (paso == 1)
		{
			pag = 1;
			REFTX[0].newtextwithstyle(GESTION_JS.IDIOM[97], COLOR_ARRAY.SELECTFONTAPP(3));
		}
		else if (paso == 2)
		{
			pag = 0;
			REFTX[8].newtextwithstyle(GESTION_JS.IDIOM[98], COLOR_ARRAY.SELECTFONTAPP(3));
			validar = 1;
		}
		else if (paso == 3)
		{
			pag = 2;
			// CODEREF is split on '-' and each of the first four parts, parsed as an integer n,
			// selects the ATLAS sprite n named "i" followed by n; a code such as 3-0-7-1 gives
			// icons 3, 0, 7 and 1.
			string[] partes = PlayerPrefs.GetString("CODEREF").Split(new char[1]
			{
				'-'
			});
			// With fewer than 4 parts, partes[i] throws.
			for (int i = 0; i < 4; i++)
			{
				((SpriteRenderer)ICONO[i].GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE_d(UnityScript.Lang.UnityBuiltins.parseInt(partes[i]), 0, RuntimeServices.op_Addition("i", (object)UnityScript.Lang.UnityBuiltins.parseInt(partes[i])));
			}
			REFTX[2].newtextwithstyle(GESTION_JS.IDIOM[99], COLOR_ARRAY.SELECTFONTAPP(3));
			REFTX[3].newtextwithstyle(GESTION_JS.IDIOM[100], COLOR_ARRAY.SELECTFONTAPP(3));
		}
		else if (paso == 4)
		{
			pag = 0;
			REFTX[8].newtextwithstyle(GESTION_JS.IDIOM[101], COLOR_ARRAY.SELECTFONTAPP(3));
		}
		else if (paso == 5)
		{
			pag = 3;
			REFTX[5].newtextwithstyle(GESTION_JS.IDIOM[102], COLOR_ARRAY.SELECTFONTAPP(3));
			PlayerPrefs.GetInt("OLDTUSREFERIDOS");
			PlayerPrefs.GetInt("TUSREFERIDOS");
			// Equal counts mean no new referrals since the last visit: text 103 when there are
			// none at all, otherwise the total followed by a fixed (0 …) line.
			if (PlayerPrefs.GetInt("OLDTUSREFERIDOS") == PlayerPrefs.GetInt("TUSREFERIDOS"))
			{
				if (PlayerPrefs.GetInt("OLDTUSREFERIDOS") == 0)
				{
					REFTX[6].newtextwithstyle(GESTION_JS.IDIOM[103], COLOR_ARRAY.SELECTFONTAPP(3));
				}
				else
				{
					REFTX[6].newtextwithstyle(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(GESTION_JS.IDIOM[104], " "), (object)PlayerPrefs.GetInt("TUSREFERIDOS")), " "), GESTION_JS.IDIOM[105]), " \n(0 "), GESTION_JS.IDIOM[106]), ")"), COLOR_ARRAY.SELECTFONTAPP(3));
				}
			}
			else
			{
				// New referrals are counted once: OLDTUSREFERIDOS is raised to the current total
				// and REF_COBRO grows by 500 for each one, so an old count of 2 and a total of 5
				// give 3 new and add 1500.
				int nuevos = PlayerPrefs.GetInt("TUSREFERIDOS") - PlayerPrefs.GetInt("OLDTUSREFERIDOS");
				PlayerPrefs.SetInt("OLDTUSREFERIDOS", PlayerPrefs.GetInt("TUSREFERIDOS"));
				REFTX[6].newtextwithstyle(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(GESTION_JS.IDIOM[104], " "), (object)PlayerPrefs.GetInt("TUSREFERIDOS")), " "), GESTION_JS.IDIOM[105]), " \n("), (object)nuevos), " "), GESTION_JS.IDIOM[106]), ")"), COLOR_ARRAY.SELECTFONTAPP(3));
				PlayerPrefs.SetInt("REF_COBRO", PlayerPrefs.GetInt("REF_COBRO") + nuevos * 500);
			}
			// The collect panel shows whenever REF_COBRO is non-zero, with the amount followed by
			// text 107.
			if (PlayerPrefs.GetInt("REF_COBRO") != 0)
			{
				panelcobro.SetActive(true);
				REFTX[4].newtextwithstyle(RuntimeServices.op_Addition(RuntimeServices.op_Addition((object)PlayerPrefs.GetInt("REF_COBRO"), " "), GESTION_JS.IDIOM[107]), COLOR_ARRAY.SELECTFONTAPP(4));
			}
			else
			{
				panelcobro.SetActive(false);
			}
		}
		for (int j = 0; j < 4; j++)
		{
			if (pag == j)
			{
				PASOS[j].SetActive(true);
			}
			else
			{
				PASOS[j].SetActive(false);
			}
		}
	}

	public virtual string ScreenShotName(int width, int height)
	{
		return string.Format("{0}/screenshots/referidos.png", new object[4]
		{
			Application.dataPath,
			width,
			height,
			DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")
		});
	}

	public virtual Texture2D captura_ref()
	{
		Debug.Log((object)"capturar");
		GO_CAMARA.SetActive(true);
		// The capture is a fixed 1280 by 1280 square rendered by CAMARA, whose GameObject is
		// active only during this call.
		RenderTexture renderTexture = new RenderTexture(1280, 1280, 24);
		CAMARA.targetTexture = renderTexture;
		screenShot = new Texture2D(1280, 1280, TextureFormat.RGB24, false);
		CAMARA.Render();
		// ReadPixels copies from the active render texture, so it has to be set before the read;
		// the camera target and the active texture are then cleared so later rendering goes back
		// to the screen.
		RenderTexture.active = renderTexture;
		screenShot.ReadPixels(new Rect(0, 0, 1280f, 1280f), 0, 0);
		CAMARA.targetTexture = null;
		RenderTexture.active = null;
		// The returned Texture2D is a new one on each call; the caller destroys it after sharing.
		UnityEngine.Object.Destroy(renderTexture);
		GO_CAMARA.SetActive(false);
		return screenShot;
	}

	public virtual void Main()
	{
	}
}
