/*
 * Plays one-shot and looping sound effects through static methods. Start copies the inspector
 * clips and the AudioSource into static fields and fills a volume for each clip index. Update
 * keeps the last position that PlayClipAtPoint uses, so this component must have started before
 * any static call. Methods checking VAR_STATIC.SOUND == 1 and those checking VAR_STATIC.SOUNDGAME
 * == 0 answer to two separate switches.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class sound : MonoBehaviour
{
	public AudioClip[] sfx;

	[NonSerialized]
	public static AudioClip[] sfx_static;

	/// <summary>
	/// Records whether the engine loop was switched on, so a later off call knows to stop it and
	/// play the shutdown clip.
	/// </summary>
	[NonSerialized]
	public static bool staticbool;

	[NonSerialized]
	public static AudioSource asource;

	[NonSerialized]
	public static Vector3 mivector;

	/// <summary>
	/// Volume per clip, indexed the same way as sfx_static; Start fills ids 0 to 47.
	/// </summary>
	[NonSerialized]
	public static UnityScript.Lang.Array sfx_volumen = new UnityScript.Lang.Array();

	public void Start()
	{
		asource = (AudioSource)GetComponent(typeof(AudioSource));
		sfx_static = sfx;
		sfx_volumen[0] = 0.75f;
		sfx_volumen[1] = 0.75f;
		sfx_volumen[2] = 0.3f;
		sfx_volumen[3] = 0.15f;
		sfx_volumen[4] = 0.75f;
		sfx_volumen[5] = 0.6f;
		sfx_volumen[6] = 0.6f;
		sfx_volumen[7] = 0.35f;
		sfx_volumen[8] = 0.35f;
		sfx_volumen[9] = 0.35f;
		sfx_volumen[10] = 0.4f;
		sfx_volumen[11] = 0.75f;
		sfx_volumen[12] = 0.75f;
		sfx_volumen[13] = 0.75f;
		sfx_volumen[14] = 0.75f;
		sfx_volumen[15] = 0.75f;
		sfx_volumen[16] = 0.75f;
		sfx_volumen[17] = 0.75f;
		sfx_volumen[18] = 0.75f;
		sfx_volumen[19] = 0.25f;
		sfx_volumen[20] = 0.75f;
		sfx_volumen[21] = 0.75f;
		sfx_volumen[22] = 0.75f;
		sfx_volumen[23] = 0.35f;
		sfx_volumen[24] = 0.35f;
		sfx_volumen[25] = 0.6f;
		sfx_volumen[26] = 0.75f;
		sfx_volumen[27] = 0.75f;
		sfx_volumen[28] = 0.5f;
		sfx_volumen[29] = 0.75f;
		sfx_volumen[30] = 1;
		sfx_volumen[31] = 1;
		sfx_volumen[32] = 1;
		sfx_volumen[33] = 1;
		sfx_volumen[34] = 1;
		sfx_volumen[35] = 0.4f;
		sfx_volumen[36] = 0.4f;
		sfx_volumen[37] = 0.4f;
		sfx_volumen[38] = 0.1f;
		sfx_volumen[39] = 0.1f;
		sfx_volumen[40] = 0.1f;
		sfx_volumen[41] = 0.5f;
		sfx_volumen[42] = 0.5f;
		sfx_volumen[43] = 1;
		sfx_volumen[44] = 0.1f;
		sfx_volumen[45] = 0.1f;
		sfx_volumen[46] = 1;
		sfx_volumen[47] = 1;
	}

	public void Update()
	{
		mivector = transform.position;
	}

	public static void pararmotor()
	{
		asource.Stop();
	}

	/// <summary>
	/// Must be run with StartCoroutine, since calling it alone does nothing. True plays clip 35,
	/// waits 0.17 s, then loops clip 36 on the shared source, but only if no false call has cleared
	/// staticbool in the meantime.
	/// </summary>
	public static IEnumerator sonidomotor(object encender)
	{
		if (VAR_STATIC.SOUNDGAME == 0 && RuntimeServices.EqualityOperator(encender, true))
		{
			staticbool = RuntimeServices.UnboxBoolean(encender);
			AudioSource.PlayClipAtPoint(sfx_static[35], mivector, RuntimeServices.UnboxSingle(sfx_volumen[35]));
			yield return new WaitForSeconds(0.17f);
			if (staticbool)
			{
				asource.clip = sfx_static[36];
				asource.loop = true;
				asource.Play();
			}
		}
		// The off path runs only after an on call set staticbool; it ends the loop and plays clip
		// 37 once.
		if (RuntimeServices.EqualityOperator(encender, false) && staticbool)
		{
			staticbool = RuntimeServices.UnboxBoolean(encender);
			asource.loop = false;
			asource.Stop();
			AudioSource.PlayClipAtPoint(sfx_static[37], mivector, RuntimeServices.UnboxSingle(sfx_volumen[37]));
		}
	}

	public static IEnumerator sonidosolo_lapsus(object id, object time)
	{
		if (VAR_STATIC.SOUND == 1)
		{
			// The delay is in seconds, and the sound setting is checked before the wait, not after
			// it.
			yield return new WaitForSeconds(RuntimeServices.UnboxSingle(time));
			AudioSource.PlayClipAtPoint(sfx_static[RuntimeServices.UnboxInt32(id)], mivector, RuntimeServices.UnboxSingle(sfx_volumen[RuntimeServices.UnboxInt32(id)]));
		}
	}

	public static void sonidosolo(object id)
	{
		if (VAR_STATIC.SOUND == 1)
		{
			AudioSource.PlayClipAtPoint(sfx_static[RuntimeServices.UnboxInt32(id)], mivector, RuntimeServices.UnboxSingle(sfx_volumen[RuntimeServices.UnboxInt32(id)]));
		}
	}

	public static void sonidosologame(object id)
	{
		if (VAR_STATIC.SOUNDGAME == 0)
		{
			AudioSource.PlayClipAtPoint(sfx_static[RuntimeServices.UnboxInt32(id)], mivector, RuntimeServices.UnboxSingle(sfx_volumen[RuntimeServices.UnboxInt32(id)]));
		}
	}

	public static IEnumerator sonido(object id)
	{
		if (VAR_STATIC.SOUND == 1)
		{
			// For any id other than 25, clip 25 plays first and the requested clip follows 0.1 s
			// later; for id 25 it plays once.
			if (!RuntimeServices.EqualityOperator(id, 25))
			{
				AudioSource.PlayClipAtPoint(sfx_static[25], mivector, RuntimeServices.UnboxSingle(sfx_volumen[25]));
				yield return new WaitForSeconds(0.1f);
			}
			AudioSource.PlayClipAtPoint(sfx_static[RuntimeServices.UnboxInt32(id)], mivector, RuntimeServices.UnboxSingle(sfx_volumen[RuntimeServices.UnboxInt32(id)]));
		}
	}
}
