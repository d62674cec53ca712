using System;
using UnityEngine;

/// <summary>
/// The picture in the "foto" scene, chosen in the phone's gallery, that the user moves, scales
/// and turns inside the crop frame before JS_FOTO captures it.
/// </summary>
[Serializable]
public class onimage_externa : MonoBehaviour
{
	/// <summary>The scale the picture loaded at; touchfoto lets it shrink to a fifth of it.</summary>
	public static float scala;

	/// <summary>
	/// Loads the chosen picture and scales it to cover the crop frame, 600x500 pixels as JS_FOTO
	/// captures it (6x5 units at 100 pixels a unit). A 300x250 picture gets scale 2.
	/// </summary>
	public virtual void CARGARGALERIA()
	{
		string path = Gallery.PickImage();
		if (path == null)
			return;
		Texture2D textura = new Texture2D(2, 2);
		textura.LoadImage(System.IO.File.ReadAllBytes(path));
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create(textura, new Rect(0, 0, textura.width, textura.height), new Vector2(0.5f, 0.5f), 100f);
		scala = Mathf.Max(600f / textura.width, 500f / textura.height);
		transform.localScale = new Vector3(scala, scala, 1);
	}

	/// <summary>A quarter turn around z each call.</summary>
	public virtual void ROTAR()
	{
		transform.Rotate(new Vector3(0, 0, 90));
	}
}
