/*
 * Shows GO_CHECK only while INPUT_A.OPEN_efecto equals this effect's ID_EFECTO.
 */
using UnityEngine;

[System.Serializable]
public class EFECTO_JS : MonoBehaviour
{
	public int ID_EFECTO;

	public GameObject GO_CHECK;

	private int efecto_open;

	public bool VISIBLE;  public EFECTO_JS() {VISIBLE = (true);}

	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		// efecto_open starts at 0, so a shared value of 0 at start toggles nothing.
		if (((efecto_open) != (INPUT_A.OPEN_efecto)))
		{
			efecto_open = INPUT_A.OPEN_efecto;
			if (((efecto_open) == (ID_EFECTO)))
			{
				GO_CHECK.SetActive(true );
			}
			else
			{
				GO_CHECK.SetActive(false );
			}

		}
	}
}
