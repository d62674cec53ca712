/*
 * Connects to Google Drive through the BACKUP component on the same object, then uploads 15
 * strings holding coins, language, eight custom indices and per-level flags. Start waits for the
 * drive setup and the import to finish before the upload begins.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class CONECTOR_JS : MonoBehaviour
{
	private BACKUP DRIVE;

	private string[] data;  public CONECTOR_JS() {data = new string[(15)];}

	public virtual IEnumerator Start()
	{
		DRIVE = (BACKUP)GetComponent("BACKUP");
		UnityEngine.Debug.Log("Conectando drive");
		yield return StartCoroutine(DRIVE.InitGoogleDrive());
		UnityEngine.Debug.Log("FIN Conectando drive");
		UnityEngine.Debug.Log("Conectando archivo");
		yield return StartCoroutine(DRIVE.ImportText());
		UnityEngine.Debug.Log("FIN Conectando archivo");
		StartCoroutine(  SUBIRDATA()   );
	}

	public virtual IEnumerator SUBIRDATA()
	{
		data[(0)] = global::VAR_STATIC.MEMOCOIN.ToString();
		data[(1)] = global::VAR_STATIC.IDIOMA.ToString();
		// Reloads the custom indices so the eight entries read next reflect the saved values.
		global::GESTION_JS.CARGARINDICESCUSTOM();
		data[(2)] = ((string)global::GESTION_JS.INDICECUSTOM[(0)]);
		data[(3)] = ((string)global::GESTION_JS.INDICECUSTOM[(1)]);
		data[(4)] = ((string)global::GESTION_JS.INDICECUSTOM[(2)]);
		data[(5)] = ((string)global::GESTION_JS.INDICECUSTOM[(3)]);
		data[(6)] = ((string)global::GESTION_JS.INDICECUSTOM[(4)]);
		data[(7)] = ((string)global::GESTION_JS.INDICECUSTOM[(5)]);
		data[(8)] = ((string)global::GESTION_JS.INDICECUSTOM[(6)]);
		data[(9)] = ((string)global::GESTION_JS.INDICECUSTOM[(7)]);
		// Levels 1, 3, 4, 5 and 2 are read with 256, 64, 32, 32 and 32 keys.
		data[(10)] = POSSER((256), (1));
		data[(11)] = POSSER((64), (3));
		data[(12)] = POSSER((32), (4));
		data[(13)] = POSSER((32), (5));
		data[(14)] = POSSER((32), (2));
		UnityEngine.Debug.Log("Conectando enviandodata");
		yield return StartCoroutine(DRIVE.UploadText(data));
		UnityEngine.Debug.Log("FIN Conectando enviandodata");
	}

	/// <summary>
	/// Appends "1:" or "0:" for each index from PlayerPrefs key "KEY_&lt;nivel&gt;_&lt;i&gt;", so
	/// the result always has 2 × ciclos characters. A missing key or any value other than 1 counts
	/// as 0. For example, ciclos 3 with only KEY_1_1 set to 1 gives "0:1:0:".
	/// </summary>
	public virtual string POSSER(int ciclos, int nivel)
	{
		string cadena = "";
		for (int i = (0); i < ciclos; i++)
		{
			if (UnityEngine.PlayerPrefs.HasKey(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("KEY_", nivel), "_"), i)))
			{
				if (((UnityEngine.PlayerPrefs.GetInt(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("KEY_", nivel), "_"), i))) == (1)))
				{
					cadena = (RuntimeServices.op_Addition(cadena, "1:"));
				}
				else
				{
					cadena = (RuntimeServices.op_Addition(cadena, "0:"));
				}

			}
			else
			{
				cadena = (RuntimeServices.op_Addition(cadena, "0:"));
			}

		}

		return cadena;
	}
}
