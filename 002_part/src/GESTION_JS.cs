using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public partial class GESTION_JS : MonoBehaviour
{
	public GameObject ARCHIVO;
	public GameObject NOTAS;
	public GameObject IMANES;
	public GameObject HOJAS;
	public GameObject COLOR;
	public GameObject FUENTE;
	public GameObject PIXEL;
	public GameObject MENU;
	public GameObject GAMES;
	public GameObject REALTIENDA;
	public GameObject BUTTON;
	public GameObject IMANES_PAG_0;
	public GameObject IMANES_PAG_1;
	public GameObject IMANES_PAG_2;
	public GameObject IMANES_PAG_3;
	public GameObject IMANES_PAG_4;
	public GameObject HOJA_PAG_0;
	public GameObject HOJA_PAG_1;
	public GameObject HOJA_PAG_2;
	public GameObject BUILD_STATIC;
	public GameObject BUILD_NOTAS;
	public GameObject BUILD_HEADER;
	public GameObject BUILD_IMANES;
	public GameObject BUILD_HOJAS;
	public GameObject BUILD_FUENTE;
	public GameObject BUILD_FRIGO;
	public GameObject BUILD_MENU;
	public GameObject BUILD_PIXEL;
	public GameObject BUILD_INPUT;
	/// <summary>
	/// Static fields are shared by every instance and survive scene reloads.
	/// </summary>
	[NonSerialized]
	static public bool TUTOS;
	public bool cargadotodo;
	private float SLEEP;
	[NonSerialized]
	static public float tiempo;
	/// <summary>
	/// One shared database handle reachable from any script.
	/// </summary>
	[NonSerialized]
	static public SqliteDatabase sqlDB;
	[NonSerialized]
	static public int[] TUTO = new int[25];
	/// <summary>
	/// Text table with 999 slots, indexed by number.
	/// </summary>
	[NonSerialized]
	static public string[] IDIOM = new string[999];
	public GESTION_JS()
	{
		// SLEEP is set here but no shown code reads it.
		SLEEP = 0.15f;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void Main()
	{
	}
}
