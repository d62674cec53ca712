using System;
using UnityEngine;

/// <summary>The photo waiting to be shown in the note panel.</summary>
[Serializable]
public class mostarfoto1
{
	public static Sprite SPRITE;

	/// <summary>
	/// Asks the phone's camera for a picture for note ID. The shot is kept in SPRITE and the main
	/// scene is loaded again with ABRIRNOTA set, so INPUT_A reopens the note with the picture in
	/// panel 11. When the user backs out nothing changes.
	/// </summary>
	public static void CAMARA(int ID)
	{
		string path = Gallery.TakePhoto();
		if (path == null)
			return;
		Texture2D textura = new Texture2D(2, 2);
		textura.LoadImage(System.IO.File.ReadAllBytes(path));
		SPRITE = Sprite.Create(textura, new Rect(0, 0, textura.width, textura.height), new Vector2(0.5f, 0.5f), 100f);
		PlayerPrefs.SetInt("ABRIRNOTA", ID);
		Application.LoadLevel("memocool");
	}
}
