using System;
using UnityEngine;

/// <summary>
/// Sits on "admob_2" beside ADMOB. Update hands each static request from the scripts to the
/// instance field that ADMOB or RANKING reads, and clears the request, so each is acted on once.
/// verbaner is a state, not a request: ADMOB acts only when it changes.
/// </summary>
[Serializable]
public class BANNER_ADAPTER : MonoBehaviour
{
	[NonSerialized]
	public static bool sverbaner;
	[NonSerialized]
	public static bool inter;
	[NonSerialized]
	public static int sadmob;
	[NonSerialized]
	public static int sunity;
	[NonSerialized]
	public static int svar1;
	[NonSerialized]
	public static int svar2;
	[NonSerialized]
	public static int sranking = -1;

	public bool verbaner;
	public bool inter2;
	public int admob;
	public int unity;
	public int var1;
	public int ranking = -1;
	public bool cargadobool;

	public virtual void Update()
	{
		verbaner = sverbaner;
		if (inter) { inter2 = true; inter = false; }
		if (sadmob != 0) { admob = sadmob; sadmob = 0; }
		if (sunity != 0) { unity = sunity; sunity = 0; }
		if (svar1 != 0) { var1 = svar1; svar1 = 0; }
		if (sranking != -1) { ranking = sranking; sranking = -1; }
	}

	/// <summary>Drops an interstitial request that came in while one was being shown.</summary>
	public virtual void borrar()
	{
		inter = false;
		inter2 = false;
	}

	/// <summary>True while a video is ready to show.</summary>
	public virtual bool cargado()
	{
		return cargadobool;
	}
}
