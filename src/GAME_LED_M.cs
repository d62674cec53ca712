/*
 * Draws the static numero on three sprite digits whenever it changes, with dig0 as the ones place.
 * Nothing is drawn before the first Update.
 */
using UnityEngine;

public class GAME_LED_M : MonoBehaviour 
{
	
	public SpriteRenderer dig0;
	public SpriteRenderer dig1;
	public SpriteRenderer dig2;
	
	public static int numero;
	
	public int old_numero = -1;

	public void Start () 
	{
				
	}
	
	
	public void Update () 
	{
	
		if(numero!=old_numero)
		{
			old_numero = numero;
			cargarnumero(numero);
		
		}
	}
	
	public void cargarnumero(int numero)
	{
		var nombre_numero = "";
		nombre_numero += numero;
		
		// Below 100 the hundreds sprite is cleared rather than drawn as 0, and below 10 the tens
		// place shows "0", so 7 appears as 07.
		if(numero>99)
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[2]);
			dig1.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
			dig2.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);			
		}
		else if(numero>9)
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
			dig1.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
			dig2.sprite = null;	
		}
		else
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
			dig1.sprite = ATLAS.SPRITE(30,"0");
			dig2.sprite = null;	
		}		
	
	}
	
}
