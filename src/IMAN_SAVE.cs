/*
 * Renders a hidden camera into a 256×256 PNG whenever another part of the program sets the static
 * capture id. The bytes go to PASTE_CUSTOM and are also written under the persistent data path.
 * Update consumes the request once per frame.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class IMAN_SAVE : MonoBehaviour
{
	public GameObject GO_CAMARA;

	public Camera CAMARA;

	private RenderTexture rt;

	private Texture2D screenShot;

	private byte[] bytes;

	private string filename;

	private int RES;

	[NonSerialized]
	public static int id_capturado = -1;

	public IMAN_SAVE()
	{
		RES = 256;
	}

	public new virtual void Start()
	{
	}

	public new virtual void Update()
	{
		if (id_capturado != -1)
		{
			capturar_C(id_capturado);
			// Reset after capturing, so each request produces exactly one capture.
			id_capturado = -1;
		}
	}

	public new virtual string ScreenShotName(int width, int height, int ID)
	{
		// Only {0} appears in the format, so width, height and the timestamp leave the name
		// unchanged; ID 3 gives CUSTOM_503.png.
		return string.Format("{0}/CUSTOM_" + (ID + 500) + ".png", Application.persistentDataPath, width, height, DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}

	public new virtual void capturar_C(int id_custom)
	{
		Debug.Log("capturar_C");
		GO_CAMARA.SetActive(true);
		rt = new RenderTexture(RES, RES, 24, RenderTextureFormat.ARGB32);
		CAMARA.targetTexture = rt;
		screenShot = new Texture2D(RES, RES, TextureFormat.ARGB32, false);
		CAMARA.Render();
		// ReadPixels reads from the active render target, so rt must be active before the read.
		RenderTexture.active = rt;
		screenShot.ReadPixels(new Rect(0f, 0f, RES, RES), 0, 0);
		// Detach the texture so the camera and later reads no longer target rt before it is
		// destroyed.
		CAMARA.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);
		bytes = screenShot.EncodeToPNG();
		Destroy(screenShot);
		PASTE_CUSTOM.REMPLAZARCUSTOM(bytes, id_custom);
		filename = ScreenShotName(RES, RES, id_custom);
		File.WriteAllBytes(filename, bytes);
		GO_CAMARA.SetActive(false);
	}

	public new virtual void Main()
	{
	}
}
