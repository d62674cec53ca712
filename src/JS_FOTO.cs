using UnityEngine;
using System.IO;
using Boo.Lang.Runtime;

[System.Serializable]
public class JS_FOTO : MonoBehaviour
{
	public Texture2D tex;

	public GameObject GO_CAMARA;

	public Camera CAMARA;

	private Texture2D screenShot;

	private byte[] bytes;

	private string filename;

	public JS_FOTO()
	{
	}

	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		
	}

	/// <summary>
	/// Only the ID is used in the name, zero-padded to five digits, so ID 42 gives
	/// "&lt;persistentDataPath&gt;/PHOTO_00042.jpg". The same ID overwrites the earlier photo, and
	/// width, height and time are ignored by the format.
	/// </summary>
	public virtual string ScreenShotName(int width, int height, int ID)
	{
		return string.Format(RuntimeServices.op_Addition(RuntimeServices.op_Addition("{0}/PHOTO_", ID.ToString("D5")), ".jpg"), UnityEngine.Application.persistentDataPath, width, height, System.DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss"));
	}

	public virtual UnityEngine.Texture2D capturar(int ID)
	{
		UnityEngine.Debug.Log("capturar");
		GO_CAMARA.SetActive(true );
		// The size 600x500 must match the Texture2D and the ReadPixels rect below.
		UnityEngine.RenderTexture renderTexture = new UnityEngine.RenderTexture((600), (500), (24));
		CAMARA.targetTexture = renderTexture;
		screenShot = new UnityEngine.Texture2D((600), (500), UnityEngine.TextureFormat.RGB24, (false));
		CAMARA.Render();
		// ReadPixels copies from the active RenderTexture, so it has to be set after Render and
		// before the read.
		UnityEngine.RenderTexture.active = (renderTexture);
		screenShot.ReadPixels(new UnityEngine.Rect((0f), (0f), (600f), (500f)), (0), (0));
		// Both targets are reset before the RenderTexture is destroyed, so neither the camera nor
		// the active slot is left pointing at it.
		CAMARA.targetTexture = null;
		UnityEngine.RenderTexture.active = null;
		UnityEngine.Object.Destroy(renderTexture);
		bytes = screenShot.EncodeToJPG((85));
		filename = ScreenShotName((600), (500), ID);
		System.IO.File.WriteAllBytes((filename), (bytes));
		GO_CAMARA.SetActive(false );
		return screenShot;
	}
}
