/*
 * Shows the static GAME_LED.numero as four digit sprites and redraws only when that value changes.
 * dig0 is the ones place, and unused higher places show "0".
 */
using UnityEngine;

public class GAME_LED : MonoBehaviour 
{
	
	public SpriteRenderer dig0;
	public SpriteRenderer dig1;
	public SpriteRenderer dig2;
	public SpriteRenderer dig3;
	
	public static int numero;
	
	/// <summary>
	/// Starting at -1 makes the first Update draw even while numero is still 0.
	/// </summary>
	public int old_numero = -1;

	public void Start () 
	{
		
		cargarnumero(0);
	
	}
	
	
	public void Update () 
	{
	
		if(numero!=old_numero)
		{
			old_numero = numero;
			cargarnumero(numero);
		
		}
	}
	
	/// <summary>
	/// Digits are read from the end of the decimal string: 47 puts '7' in dig0, '4' in dig1 and "0"
	/// in dig2 and dig3. Above 9999, only the first four characters are shown.
	/// </summary>
	public void cargarnumero(int numero)
	{
		var nombre_numero = "";
		nombre_numero += numero;
		
		
		if(numero>999)
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[3]);
			dig1.sprite = ATLAS.SPRITE(30,""+nombre_numero[2]);
			dig2.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
			dig3.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
		}
		else if(numero>99)
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[2]);
			dig1.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
			dig2.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
			dig3.sprite = ATLAS.SPRITE(30,"0");
		}
		else if(numero>9)
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
			dig1.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
			dig2.sprite = ATLAS.SPRITE(30,"0");
			dig3.sprite = ATLAS.SPRITE(30,"0");		
		}
		else
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
			dig1.sprite = ATLAS.SPRITE(30,"0");
			dig2.sprite = ATLAS.SPRITE(30,"0");
			dig3.sprite = ATLAS.SPRITE(30,"0");		
		}		
	
	}
	
}
