/*
 * Shows or hides a frame object through static state: Start copies MARCO_GO into the static temp
 * that CARGARMARCO needs, and MARCOCARGADO shows the frame, returning 1 only when it was not
 * already shown and 0 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class MARCO_JS : MonoBehaviour
{
	[NonSerialized]
	public static bool TIENESMARCO;
	public GameObject MARCO_GO;
	[NonSerialized]
	public static GameObject temp;
	[NonSerialized]
	public static bool delete;

	static MARCO_JS()
	{
	}

	public virtual void Start()
	{
		temp = MARCO_GO;
		if (delete)
		{
			CARGARMARCO(true);
		}
	}

	public static void CARGARMARCO(bool mostrar)
	{
		temp.SetActive(mostrar);
		TIENESMARCO = mostrar;
	}

	public static float MARCOCARGADO()
	{
		float result;
		if (!TIENESMARCO)
		{
			CARGARMARCO(true);
			result = 1f;
		}
		else
		{
			result = 0f;
		}
		return result;
	}

	public virtual void Main()
	{
	}
}
