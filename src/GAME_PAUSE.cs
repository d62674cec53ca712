/*
 * Fills four TextBoxes from GESTION_JS.IDIOM once, in Start. TB_PAUSE and TB_PAUSE_B show the same
 * entry, through GAME and GAME_B.
 */
using UnityEngine;
using CatlikeCoding.TextBox;
public class GAME_PAUSE : MonoBehaviour 
{
	public TextBox TB_PAUSE;
	public TextBox TB_PAUSE_B;
	public TextBox TB_RESUME;
	
	public TextBox TB_FINISH;
	
	
	
	public void Start () 
	{
		cargartexto();
			
	}
	
	
	
	
	/// <summary>
	/// Later changes to IDIOM reach these boxes only if cargartexto is called again.
	/// </summary>
	public void cargartexto()
	{
		TB_PAUSE.GAME(0,GESTION_JS.IDIOM[84]);
		TB_PAUSE_B.GAME_B(0,GESTION_JS.IDIOM[84]);
		TB_RESUME.GAME(0,GESTION_JS.IDIOM[85]);
		TB_FINISH.GAME(0,GESTION_JS.IDIOM[86]);
	}
	
	
}
