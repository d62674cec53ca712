using System;
using UnityEngine;

/// <summary>
/// The photo in the note panel (FOTOMARCADA_FOTOMARCADA): shows a picture, turns it and clears it.
/// </summary>
[Serializable]
public class mostarfoto : MonoBehaviour
{
	public virtual void cargarsprite(Sprite s)
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = s;
	}

	/// <summary>A quarter turn around z each call.</summary>
	public virtual void ROTAR()
	{
		transform.Rotate(new Vector3(0, 0, 90));
	}

	public virtual void BORRARIMAGEN()
	{
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = null;
		transform.localRotation = Quaternion.identity;
	}
}
