/*
 * Spins the object about z by half of GAME_ICE.VELOCIDAD degrees every 0.01 seconds.
 */
using UnityEngine;

[System.Serializable]
public class GAME_rodar : MonoBehaviour
{
	public virtual void Start()
	{
		InvokeRepeating("girar", 0, 0.01f);
	}
	public virtual void girar()
	{
		transform.Rotate(new Vector3(0, 0, GAME_ICE.VELOCIDAD / 2));
	}
	public virtual void Main()
	{
	}
}
