using System;
using UnityEngine;

/// <summary>The photo waiting to be shown in the note panel.</summary>
[Serializable]
public class mostarfoto1
{
	public static Sprite SPRITE;
}
