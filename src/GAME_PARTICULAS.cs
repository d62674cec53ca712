/*
 * Copies the inspector's Pestrella and Gestrella into static fields, so any script can call
 * estrella to move Gestrella to pos and emit num particles.
 */
using UnityEngine;

public class GAME_PARTICULAS : MonoBehaviour 
{
	
	public ParticleSystem Pestrella;
	public GameObject Gestrella;
	
	public static ParticleSystem S_Pestrella;
	public static GameObject S_Gestrella;
	
	
	public void Start () 
	{
		S_Pestrella = Pestrella;
		S_Gestrella = Gestrella;
	}
	
	public void Update () 
	{
	
	}
	/// <summary>
	/// estrella depends on Start having run, because S_Gestrella and S_Pestrella stay unset until
	/// then.
	/// </summary>
	public static void estrella(Vector3 pos, int num)
	{
		S_Gestrella.transform.position = pos;
		S_Pestrella.Emit(num);
	}
}
