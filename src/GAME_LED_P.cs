/*
 * Draws a signed value once, in Start, on two sets of digit sprites: dig0 to dig2 and their _S
 * copies, which always get the same sprites.
 */
using UnityEngine;

public class GAME_LED_P : MonoBehaviour 
{
	
	public SpriteRenderer dig0;
	public SpriteRenderer dig1;
	public SpriteRenderer dig2;
	
	public SpriteRenderer dig0_S;
	public SpriteRenderer dig1_S;
	public SpriteRenderer dig2_S;
	
	public Color colorrojo;
	
	public static int numero;
	
	public int old_numero;

	public void Start () 
	{
		
		cargarnumero(numero);
	
	}
	
	
	
	
	public void cargarnumero(int numero)
	{
		// Any negative value shows as "-1", tinted with the colorbarra entry at
		// GAME_SCORE.COLOR_TERMOMETRO. Only dig0 and dig1 are recolored; the _S copies keep their
		// color.
		if(numero<0)
		{			
			dig0.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
			dig1.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
			
			dig0.sprite = ATLAS.SPRITE(30,"1");
			dig1.sprite = ATLAS.SPRITE(30,"-");
			
			dig0_S.sprite = ATLAS.SPRITE(30,"1");
			dig1_S.sprite = ATLAS.SPRITE(30,"-");		
		}
		else
		{
			var nombre_numero = "";
			nombre_numero += numero;

			// Non-negative values get a leading "+". 12 becomes +12 across dig2, dig1 and dig0,
			// while 5 becomes +5 in dig1 and dig0 and leaves dig2 as it was. From 100 up, only the
			// first two characters are shown.
			if(numero>9)
			{
				dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
				dig1.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
				dig2.sprite = ATLAS.SPRITE(30,"+");
				dig0_S.sprite = ATLAS.SPRITE(30,""+nombre_numero[1]);
				dig1_S.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
				dig2_S.sprite = ATLAS.SPRITE(30,"+");
			}
			else
			{
				dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
				dig1.sprite = ATLAS.SPRITE(30,"+");
		
				dig0_S.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
				dig1_S.sprite = ATLAS.SPRITE(30,"+");
			}
		}	
	
	}
	
}
