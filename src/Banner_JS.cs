/*
 * Shows a banner two seconds after start by sliding it toward local y -5. It hides the banner
 * whenever the static close flag is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BANNER_JS : MonoBehaviour
{
	public GameObject GO_CARTEL;

	[System.NonSerialized]
	public static bool close = false;

	public BANNER_JS()
	{
		
	}

	static BANNER_JS()
	{
		
	}

	public virtual IEnumerator Start()
	{
		yield return new UnityEngine.WaitForSeconds(2f);
		StartCoroutine(  SALTARCARTEL()   );
	}

	public virtual void Update()
	{
		if (close)
		{
			GO_CARTEL.SetActive(false );
			close = false;
		}

	}

	public virtual IEnumerator SALTARCARTEL()
	{
		LOG_A.analytics("BANNER", "VERVIDEO", "MOSTARMONEDA", (0));
		GO_CARTEL.SetActive(true );
		float factor = 0;
		// The factor grows 0.02 per step, giving 25 steps from 0 to 0.48. Each step lerps from the
		// current y, so the motion slows as it nears -5.
		while (factor < (0.5f))
		{
			yield return new UnityEngine.WaitForSeconds(0.001f);
			GO_CARTEL.transform.localPosition = new Vector3(GO_CARTEL.transform.localPosition.x, (UnityEngine.Mathf.Lerp(GO_CARTEL.transform.localPosition.y, (-5), factor)), GO_CARTEL.transform.localPosition.z);
			factor += 0.02f;
		}
	}
}
