/*
 * Destroys its own GameObject at start when the stored TIPO_APP_PAID preference equals 1.
 */
using UnityEngine;

[System.Serializable]
public class BLOCK_IOS : MonoBehaviour
{
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("TIPO_APP_PAID") == 1)
		{
			Object.Destroy(((Component)this).gameObject);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
