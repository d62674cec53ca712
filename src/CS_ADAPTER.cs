using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Sits on "CS". The bridge to the phone (the Phone stand-in): share sheet, date and time picker,
/// local notifications and in-app coin packs.
/// </summary>
[Serializable]
public class CS_ADAPTER : MonoBehaviour
{
	[NonSerialized]
	public static bool COMPRA;
	[NonSerialized]
	public static int MEMOCOIN;

	public bool PICKER;
	public bool fechamarcada;
	public int ID_PUSH;
	private DateTime fecha;

	public virtual void SHARE_ANDROID(Texture2D tex, string subject, string text)
	{
		Phone.Share(tex.EncodeToPNG(), subject, text);
	}

	private bool abierto;

	/// <summary>Opens the picker; a chosen date sets fechamarcada, at once or when the phone answers
	/// while the picker is still open. Each answer is used once.</summary>
	public virtual void PICKER_DATE()
	{
		abierto = Phone.picked == null;
		if (Phone.picked != null)
		{
			fecha = Phone.picked.Value;
			Phone.picked = null;
			fechamarcada = true;
		}
	}

	public virtual void Update()
	{
		if (abierto && Phone.picked != null) PICKER_DATE();
	}

	public virtual string GET_DATE()
	{
		return fecha.ToString("yyyy-MM-dd");
	}

	public virtual string GET_TIME()
	{
		return fecha.ToString("HH:mm:ss");
	}

	public virtual void BORRARDATE()
	{
		fechamarcada = false;
	}

	/// <summary>date is "yyyy-MM-dd HH:mm:ss". The phone's id for it is left in ID_PUSH.</summary>
	public virtual void NOTIFICAR(string date, string title, string message)
	{
		ID_PUSH = Phone.Notify(date, title, message);
	}

	public virtual void BORRAR_ONE(int id)
	{
		Phone.Cancel(id);
	}

	public virtual void BORRAR_ALL()
	{
		Phone.notifications.Clear();
	}

	/// <summary>
	/// Buys the coin pack that productId names ("500" is 500 coins). Only a paid answer sets
	/// MEMOCOIN and COMPRA, which INPUT_A.Update credits.
	/// </summary>
	public static void consume(string productId)
	{
		if (Phone.Buy(productId))
		{
			MEMOCOIN = UnityBuiltins.parseInt(productId);
			COMPRA = true;
		}
	}
}
