/*
 * Runs one round of a block-breaking game. cargarjuego calls CREARJUEGO, which starts a one-second
 * cronometro timer, spawns a ball and lays out the block grid, and then D_STATUS becomes "PLAY".
 * While playing, Update steers PLAYER from the touch position, fires any explosion queued through
 * explotaen and explotaboo, and applies any pickup queued in L_win through L_ganas. The static
 * fields let other scripts read or change speed, lives, ball count and status.
 */
using UnityEngine;

public class GAME_JS : MonoBehaviour 
{
	public GameObject GO_INICIO;
	public GameObject GO_ACCION;	
	public static string D_STATUS="PAUSE";
	
	GameObject [] MESH_tablero = new GameObject[250];
	public GameObject PIEZA;
	int linea = -1;
	int pos;
	public GameObject PIEZAS_AQUI;
	public GameObject PLAYER;

	public static int P_size = 1;
	public static float B_velocidad = 4;
	public static int L_porcentaje = 15; // por ciento de que me toque una llave
	public static int L_win = -1;
	public static int D_ENEMY;
	public static int D_TIME;
	public static int D_LIFE;
	public static int B_numero;
	public static bool L_lanzar;
	public GameObject PF_BALL;
	GameObject temp_BALL;

	float alto_linea = 0.2f;
	float ancho_pieza = 0.2f;
	int piezas_linea = 22;
	int num_piezas = 220;

	float inicio_x;
	float escala_pieza = 0.2f;

	public static Vector3 explotaen;
	public static bool explotaboo;

	public ParticleSystem P_explota;
	public GameObject P_explota_GO;
	
	
	public void Start ()
	{		
		// With blocks 0.2 wide and 22 per row this gives -(0.2*11) = -2.2, so each row spans x
		// from -2.2 to 2.0.
		inicio_x = (ancho_pieza * (piezas_linea/2))*-1;
		D_ENEMY = num_piezas;
		D_LIFE = 3;
	}

	int espera_a;
	int espera_b;

	float incr;

	public void cronometro()
	{
		if(D_STATUS=="PLAY")
		{		
			D_TIME++;
			// The speed-up grows over the round: after 50 ticks each tick adds 0.1. It stops once
			// speed is 10 or more.
			incr = System.Convert.ToSingle(D_TIME)/500;

			if(B_velocidad<10)B_velocidad += incr;

			if(P_size!=1) // player ya ha tomado una poción
			{
				if(P_size<1) // delgada
				{
					espera_b--;
					if(espera_b==0)
					{
						PLAYER.transform.localScale = new Vector2(1,1);
						P_size=1;
					}

				}
				else // gorda
				{
					espera_a--;
					if(espera_a==0)
					{
						PLAYER.transform.localScale = new Vector2(1,1);
						P_size=1;
					}

				}
			}
			
		}
	}

	public void Update ()
	{
	
		if(explotaboo==true)
		{
			P_explota_GO.transform.position=explotaen;
			P_explota.Emit(20);
			explotaboo=false;
		}
		
		if(D_STATUS=="PLAY")	
		{
			// The inner Lerp clamps touch x to 0..1 and maps it to -0.4..1.4, and the outer Lerp
			// clamps that again. So touch x of 0.22 or less puts the player at -2, 0.78 or more
			// puts it at 2, and 0.5 puts it at 0.
			float tempo = Mathf.Lerp(-2,2,Mathf.Lerp(-0.4f,1.4f,INPUT_A.touch_game.x));
			Vector3 temp = PLAYER.transform.localPosition;
			temp.x = tempo;
			PLAYER.transform.localPosition = temp;
			
			// -1 means no pickup is waiting, and resetting it means each pickup is applied once.
			if(L_win!=-1)
			{
				L_ganas(L_win);	
				L_win=-1;
			}		
		}
	}
	
	public void L_ganas(int tipo)
	{
		switch(tipo)
		{
			case 0: // nada
			break;
			
			case 1: // + veloidad
				if(B_velocidad<10)B_velocidad*=1.15f;
			break;
			
			case 2: // - velocidad
			if(B_velocidad>2)B_velocidad*=0.85f;
			break;
			
			case 3: // + size
				// Growing cancels any pending shrink count and adds 5 seconds, so repeated pickups
				// stack. Case 4 does the reverse.
				espera_b=0;
				P_size=2;
				PLAYER.transform.localScale = new Vector2(2,1);
				espera_a+=5;
			break;
			
			case 4: // - size
				espera_a=0;
				P_size=0;
				PLAYER.transform.localScale = new Vector2(0.5f,1);
				espera_b+=5;
			break;
			
			case 5: // + balls
				// Random.Range(0,2) returns 0 or 1, so the ball tilts 9 degrees one way or the
				// other with even odds.
				if(Random.Range(0,2)==1)
				temp_BALL = (GameObject)Instantiate(PF_BALL,new Vector2(PLAYER.transform.position.x, PLAYER.transform.position.y), Quaternion.Euler(new Vector3(0,0,9)));
				else
				temp_BALL = (GameObject)Instantiate(PF_BALL,new Vector2(PLAYER.transform.position.x, PLAYER.transform.position.y), Quaternion.Euler(new Vector3(0,0,-9)));
				temp_BALL.transform.parent = PIEZAS_AQUI.transform.parent;
				B_numero++;
			break;
			
			case 6: // + vida
				D_LIFE ++;
			break;
			
			case 7: // - vida
				D_LIFE --;
				if(D_LIFE==0)
				{								
					Debug.Log("1HAS PERDIDO");
					D_STATUS = "LOOSE";
				}
			break;	
			
			case 8: // muere

				Debug.Log("1HAS PERDIDO");
				D_STATUS = "LOOSE";
			
			break;
			
			case 9:
			break;
		}
	}
	
	
	
	
	
	public void cargarjuego(int id)
	{
		GO_INICIO.SetActive(false);
		GO_ACCION.SetActive(true);
		CREARJUEGO(id);
		D_STATUS="PLAY";
		
	}
	
	public void salirjuego()
	{
		GO_INICIO.SetActive(true);
		GO_ACCION.SetActive(false);
		D_STATUS = "PAUSE";
	}
	
	public void CREARJUEGO(object id)
	{
		// Each game starts with one one-second timer, three lives and the blocks from the first row.
		CancelInvoke("cronometro");
		D_LIFE = 3;
		// Starting at -1 lets the first block (a = 0) move the row to 0.
		linea = -1;
		// CancelInvoke runs first, so calling CREARJUEGO again does not stack a second timer.
		InvokeRepeating("cronometro",0,1);
		if(Random.Range(0,2)==1)
		temp_BALL = (GameObject)Instantiate(PF_BALL,new Vector2(6,-11.4f), Quaternion.Euler(new Vector3(0,0,9)));
		else
		temp_BALL = (GameObject)Instantiate(PF_BALL,new Vector2(6,-11.4f), Quaternion.Euler(new Vector3(0,0,-9)));
		temp_BALL.transform.parent = PIEZAS_AQUI.transform.parent;
		B_numero++;
		
		// The blocks are laid out row by row. A new row starts every piezas_linea blocks: 220
		// blocks in rows of 22 gives 10 rows, 0.2 apart in height.
		for(var a = 0;a<num_piezas;a++)
		{
			if(a%piezas_linea==0)
			{
				pos = 0;
				
				linea++;						
			}
			
			MESH_tablero[a] = (GameObject)Instantiate(PIEZA, new Vector3( (0),(0),0) ,Quaternion.identity);
			MESH_tablero[a].name = "PIEZA_" + (a+1);
			MESH_tablero[a].transform.parent = PIEZAS_AQUI.transform.parent;
			MESH_tablero[a].transform.localScale = new Vector3(escala_pieza,escala_pieza,1);
			// Block 25 (a = 24) is in row 1 at pos 2, so it sits at (-2.2 + 0.4, 0.2) = (-1.8,
			// 0.2).
			MESH_tablero[a].transform.localPosition = new Vector3(inicio_x+ancho_pieza*pos,(linea*alto_linea),1);
			pos++;
		}
		
	}
}
