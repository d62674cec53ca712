/*
 * Shows 100 minus the static numero on three zero-padded digits, redrawing whenever numero
 * changes. It tints the digits and the icono_hielo and icono_flechas sprites with the colorbarra
 * entry at GAME_SCORE.COLOR_TERMOMETRO.
 */
using UnityEngine;

public class GAME_LED_S : MonoBehaviour 
{
	
	public SpriteRenderer dig0;
	public SpriteRenderer dig1;
	public SpriteRenderer dig2;
	
	public SpriteRenderer icono_hielo;
	public SpriteRenderer icono_flechas;
	
	public static int numero;
	
	public int old_numero = -1;
	public int old_color = -1;

	public void Start () 
	{
		
	}
	
	
	public void Update () 
	{
	
		if(numero!=old_numero)
		{
			old_numero = numero;
			// numero 30 is drawn as 70 and 100 as 0, and the padding in cargarnumero turns these
			// into 070 and 000.
			cargarnumero((numero*-1)+100);
		}
	}
	
	public void cargarnumero(int numero)
	{
		// Recoloring depends on old_color differing from GAME_SCORE.COLOR_TERMOMETRO. When it
		// runs, all five renderers take the same colorbarra entry.
		if(old_color!=GAME_SCORE.COLOR_TERMOMETRO)
		{
			dig0.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
			dig1.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
			dig2.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
			icono_hielo.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
			icono_flechas.color = GAME_SCORE.colorbarra[GAME_SCORE.COLOR_TERMOMETRO];
		}
	
		var nombre_numero = "";
		nombre_numero += numero;
	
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
			dig2.sprite = ATLAS.SPRITE(30,"0");
		}
		else
		{
			dig0.sprite = ATLAS.SPRITE(30,""+nombre_numero[0]);
			dig1.sprite = ATLAS.SPRITE(30,"0");
			dig2.sprite = ATLAS.SPRITE(30,"0");
		}		
	
	}
	
}
