/*
 * Rotates this sprite whenever the shared page index INPUT_A.font_pag changes. Update spots the
 * change, starts voltear and caches the new page. The coroutine turns the z angle toward -180 for
 * page 0 and toward +180 for any other page, then resets the angle and swaps the sprite.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class button_pag_fuente : MonoBehaviour
{
	public int my_pag;

	public int angulo;

	public button_pag_fuente()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		if (INPUT_A.font_pag != my_pag)
		{
			StartCoroutine(voltear());
			// Set right after StartCoroutine: voltear runs only to its first yield before
			// returning, so its later reads of my_pag see the new page.
			my_pag = INPUT_A.font_pag;
		}
	}

	public IEnumerator voltear()
	{
		float v = 0;
		while (v < 1)
		{
			yield return new WaitForSeconds(0.001f);
			if (my_pag == 0)
			{
				float a = Mathf.Lerp(0f, -180f, v);
				Vector3 euler = transform.eulerAngles;
				euler.z = a;
				transform.eulerAngles = euler;
			}
			else
			{
				float i = Mathf.Lerp(0f, 180f, v);
				Vector3 euler2 = transform.eulerAngles;
				euler2.z = i;
				transform.eulerAngles = euler2;
			}
			// Steps of 0.025 give about 40 passes from 0 to 1, each waiting at least a frame.
			v += 0.025f;
		}
		if (my_pag == 0)
		{
			Vector3 euler3 = transform.eulerAngles;
			euler3.z = 0;
			transform.eulerAngles = euler3;
			((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "a_vertnext");
		}
		else
		{
			((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).sprite = ATLAS.SPRITE(3, "a_vertprev");
			Vector3 euler4 = transform.eulerAngles;
			euler4.z = 0;
			transform.eulerAngles = euler4;
		}
	}
}
