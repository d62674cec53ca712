/*
 * Sends analytics events through a static GoogleAnalyticsV3 reference that Start fills, so
 * analytics works only after an instance has started.
 */
using UnityEngine;
using System;

[Serializable]
public class LOG_A : MonoBehaviour
{
	[NonSerialized]
	private static GoogleAnalyticsV3 googleAnalytics;
	public virtual void Start()
	{
		// Requires an object named "GAv3" that has the component.
		googleAnalytics = GameObject.Find("GAv3").GetComponent<GoogleAnalyticsV3>();
	}

	public static void analytics(string text1, string text2, string text3, float var1)
	{
		// The cast to long truncates toward zero, so a value of 2.9 is logged as 2.
		googleAnalytics.LogEvent(text1, text2, text3, (long)var1);
	}

	public virtual void Main()
	{
	}
}
