/*
 * Caches up to eight sprites built from image bytes. A slot is filled either from a PNG file in
 * the persistent data folder or from supplied bytes. A per-slot counter drops to zero when the
 * slot is loaded from disk and rises by one on each replacement.
 */
using UnityEngine;

[System.Serializable]
public class PASTE_CUSTOM : MonoBehaviour
{
	public static Sprite[] S_CUSTOM = new Sprite[8];

	public static int[] S_CUSTOM_int = new int[8];

	public static void CARGARCUSTOM(int name)
	{
		string path = System.IO.Path.Combine(Application.persistentDataPath, "CUSTOM_50" + name + ".png");
		var data = System.IO.File.ReadAllBytes(path);
		Texture2D textura = new Texture2D(256, 256);
		textura.LoadImage(data);
		// LoadImage resizes the texture to the decoded image, so the rect reads width and height
		// after loading rather than the 256 constructor size.
		S_CUSTOM[name] = Sprite.Create(textura, new Rect(0, 0, textura.width, textura.height), new Vector2(0.5f, 0.5f), 100f);
		S_CUSTOM_int[name] = 0;
	}

	public static Sprite CARGARFOTO(int ID)
	{
		string path = System.IO.Path.Combine(Application.persistentDataPath, "PHOTO_" + ID.ToString("D5") + ".jpg");
		var data = System.IO.File.ReadAllBytes(path);
		Texture2D textura = new Texture2D(500, 600);
		textura.LoadImage(data);
		return Sprite.Create(textura, new Rect(0, 0, textura.width, textura.height), new Vector2(0.5f, 0.5f), 100f);
	}

	public static void REMPLAZARCUSTOM(byte[] bytes, int id)
	{
		Texture2D textura = new Texture2D(256, 256);
		textura.LoadImage(bytes);
		S_CUSTOM[id] = Sprite.Create(textura, new Rect(0, 0, textura.width, textura.height), new Vector2(0.5f, 0.5f), 100f);
		// The counter tracks replacements since the last disk load and is read back through
		// GETCUSTOM_INT.
		S_CUSTOM_int[id] = S_CUSTOM_int[id] + 1;
	}

	public static int GETCUSTOM_INT(int id)
	{
		return S_CUSTOM_int[id];
	}

	public static Sprite GETCUSTOM(int id)
	{
		// A cached sprite is returned as is; an empty slot is first loaded from disk.
		if (!(S_CUSTOM[id] == null))
		{
			return S_CUSTOM[id];
		}

		CARGARCUSTOM(id);
		do
		{
		}
		while (S_CUSTOM[id] == null);
		return S_CUSTOM[id];
	}

	public virtual void Main()
	{
	}
}
