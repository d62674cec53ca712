using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using System;

/// <summary>
/// Empty marker attribute. The constructor ignores its type argument, so applying it changes no
/// behavior here.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) { }
}

public class ADMOB : MonoBehaviour
{
	private static GoogleMobileAds.Api.InterstitialAd interstitial;

	public GameObject cruz;

	// Create an empty ad request.
	AdRequest request;

	bool verbanerold;

	public bool updatevisor;

	public BannerView Bannerplus;

	public BANNER_ADAPTER banner;

	bool initialized;

	/// <summary>
	/// Name-based singleton. The first instance renames itself "admob_2" and survives scene loads.
	/// Any later copy finds that name and destroys itself.
	/// </summary>
	void Start()
	{
		if (!GameObject.Find("admob_2"))
		{
			transform.name = "admob_2";

			DontDestroyOnLoad(this);
			initialized = true;
		}

		else
			Destroy(gameObject);


		StartCoroutine(cargartanda());


	}



	IEnumerator cargartanda()
	{

		// The key migration, banner load and Update polling all wait these two seconds.
		yield return new WaitForSeconds(2);

		//por si no tenía sistema ios anterior
		if (PlayerPrefs.HasKey("TEMPLITE"))
		{
			// TEMPLITE is moved into KEY_6_4 and deleted, so it is taken only once. Otherwise
			// KEY_6_4 is reset to mirror KEY_6_5 on every start.
			PlayerPrefs.SetInt("KEY_6_4", PlayerPrefs.GetInt("TEMPLITE"));
			PlayerPrefs.DeleteKey("TEMPLITE");

		}
		else
			PlayerPrefs.SetInt("KEY_6_4", PlayerPrefs.GetInt("KEY_6_5"));




		if (PlayerPrefs.GetInt("KEY_6_5") == 0)
		{
			Debug.Log("000cargando Bannerplus");

			if (Bannerplus == null)
			{
				Debug.Log("111cargando Bannerplus");

				string adUnitId = "YOUR_BANNER_AD_UNIT_ID";


				Bannerplus = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
				AdRequest request = new AdRequest.Builder().Build();
				Bannerplus.LoadAd(request);
			}

			//mejorammos la carga del visor 
			mostrarbanner(true, false);
		}

		// Update does nothing until this is set, after the delay.
		updatevisor = true;




	}

	void Update()
	{



		if (updatevisor)
		{

			if (PlayerPrefs.GetInt("KEY_6_5") == 0)
			{
				if (banner.inter2 && interstitial != null && interstitial.IsLoaded())
				{
					mostrarintersticial();
					banner.inter2 = false;
					banner.borrar();
				}
				// Show or Hide is called only when the requested visibility changes, not every
				// frame.
				if (banner.verbaner != verbanerold)
				{
					mostrarbanner(banner.verbaner, true);
					verbanerold = banner.verbaner;
				}


				// The BANNER_ADAPTER fields are one-shot requests. Each is reset before it is
				// acted on, so it is handled once.
				if (banner.admob == 1)
				{
					banner.admob = 0;
					RequestInterstitial();
				}
			}


			if (banner.unity == 1)
			{
				banner.unity = 0;
				RequestUnityAds();
			}


			if (banner.var1 == 1)
			{
				banner.var1 = 0;
				banner.cargadobool = false;
				Debug.Log("mostrar video");
				Advertisement.Show();

				//si lo has mostrado anteriormente el video pasa, eliminado, si genera error lo volvemos a poner
				Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);// true is test
			}




			// cargadobool was cleared when a video started and is set again once another is ready.
			if (Advertisement.isReady())
			{
				banner.cargadobool = true;
			}
		}
	}

	void mostrarintersticial()
	{
		interstitial.Show();
		RequestInterstitial();
	}


	/// <summary>
	/// When usarvisible is false, the stored verbanerold decides and visible is ignored. Either way
	/// the banner shows only if KEY_6_4 is 0 and SESION is 7 or more.
	/// </summary>
	void mostrarbanner(bool visible, bool usarvisible)
	{

		if (!usarvisible)
		{
			if (verbanerold && PlayerPrefs.GetInt("KEY_6_4") == 0 && PlayerPrefs.GetInt("SESION") > 6)//KEY_6_4==0 es visible el banner chapao
			{
				cruz.SetActive(true);
				Bannerplus.Show();
			}
			else
			{
				cruz.SetActive(false);
				Bannerplus.Hide();
			}

			Debug.Log("verbanerold->" + verbanerold);
		}
		else
		{
			Debug.Log("verbaner->" + visible);

			if (visible && PlayerPrefs.GetInt("KEY_6_4") == 0 && PlayerPrefs.GetInt("SESION") > 6)
			{
				cruz.SetActive(true);
				Bannerplus.Show();
			}
			else
			{
				cruz.SetActive(false);
				Bannerplus.Hide();
			}
		}
	}

	void RequestUnityAds()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
	}


	void cargarintersticial()
	{
		Debug.Log("   admob loading!");

		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";




		// The ad it replaces is released first.
		if (interstitial != null) interstitial.Destroy();
		interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);
		request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}



	/// <summary>
	/// An ad that is already loaded is kept. A new one is built only when there is none or it has
	/// not loaded.
	/// </summary>
	void RequestInterstitial()
	{
		if (interstitial == null)
		{
			cargarintersticial();
		}

		else
		{
			if (!interstitial.IsLoaded())
			{
				cargarintersticial();
			}

			Debug.Log("   admob ya cargado!");
		}

	}
}
