/*
 * Builds the end-of-game panels. Paid installs go straight to results. Otherwise a continue offer
 * appears once, and only if the ad adapter reports a loaded ad. The anuncio flag records that the
 * offer was shown, so a later call falls through to the results. The results step updates the
 * stored record, sets a ranking value on the adapter, fills the score text boxes and swaps the two
 * panels.
 */
using CatlikeCoding.TextBox;
using UnityEngine;

[System.Serializable]
public class GAME_CARTEL : MonoBehaviour {
 public TextBox TB_ANUNCIO;
 public TextBox TB_RECLAMO;
 public TextBox TB_QUIT;
 public TextBox TB_OUT;
 public TextBox TB_OUT_B;
 public TextBox TB_PUNTOS;
 public TextBox TB_VASOS;
 public TextBox TB_CUBOS;
 public TextBox TB_MEMO;
 public TextBox TB_PUNTOS_B;
 public TextBox TB_VASOS_B;
 public TextBox TB_CUBOS_B;
 public TextBox TB_MEMO_B;
 public TextBox TB_WOUT;
 public TextBox TB_WOUT_B;
 public TextBox TB_BACK;
 
 public GameObject GO_RECORD;
 public GameObject GO_ANUNCIO;
 public GameObject GO_WIN;
 
 
 public bool anuncio;
 public string record;
 
 public BANNER_ADAPTER CHARTBOOST;
 
 public virtual void Start (){
 }
 
 public virtual void mostrarcartel (){
     if(PlayerPrefs.GetInt("TIPO_APP_PAID")==1){
	  MOSTRARWIN();     
      return;
     }
	// Once the offer has been shown, every later call goes to the results panel, even if another
	// ad is loaded.
	if(!anuncio){
	 if(CHARTBOOST.cargado()){
	   LOG_A.analytics("GAME","ICE","CONTINUAS?",GAME_SCORE.puntos);
	   MOSTRARANUNCIO();
	 }
	 else{
	 
	 MOSTRARWIN();
	 }
	}
	else{
	MOSTRARWIN();
	}
 }
 
  public virtual void MOSTRARANUNCIO (){
	// The stage index tramo selects both the points still needed and the free points for that
	// stage.
	float querintaspalante = GAME_SCORE.p_necesarios[GAME_SCORE.tramo]-GAME_SCORE.puntos; 
    int puntos_gratis = GAME_SCORE.p_recibidos[GAME_SCORE.tramo];
	GO_WIN.SetActive(false);
	GO_ANUNCIO.SetActive(true);
	TB_ANUNCIO.GAME(0,GESTION_JS.IDIOM[82]);
	TB_RECLAMO.GAME(0,GESTION_JS.IDIOM[81]);
	TB_OUT.GAME(0,GESTION_JS.IDIOM[80]);
	TB_OUT_B.GAME_B(0,GESTION_JS.IDIOM[80]);
	TB_QUIT.GAME(0,GESTION_JS.IDIOM[83]);
	anuncio = true;
  }
  
  
 
 public virtual void MOSTRARWIN (){
   LOG_A.analytics("GAME","ICEFIN",""+GAME_SCORE.puntos,GAME_SCORE.puntos);
   
   // Only a strictly higher score is saved. A tie keeps the old record and hides the record
   // marker.
   if(PlayerPrefs.GetInt("G_RECORD") < GAME_SCORE.puntos){
	 PlayerPrefs.SetInt("G_RECORD",(int)GAME_SCORE.puntos); 
	 BANNER_ADAPTER.sranking = 3;
     GO_RECORD.SetActive(true);
   }
   else{
	   	 BANNER_ADAPTER.sranking = 7;
	   GO_RECORD.SetActive(false);
   }
   
   
   // Each main box has a _B twin, filled through GAME_B with the same index and text.
   TB_PUNTOS.GAME(1, "" + GAME_SCORE.puntos);
   TB_VASOS.GAME(2,"" + GAME_ICE.vasostemp);
   TB_CUBOS.GAME(3,"" + GAME_ICE.cubitostemp);
   TB_PUNTOS_B.GAME_B(1, "" + GAME_SCORE.puntos);
   TB_VASOS_B.GAME_B(2,"" + GAME_ICE.vasostemp);
   TB_CUBOS_B.GAME_B(3,"" + GAME_ICE.cubitostemp);
   TB_MEMO.GAME(4,"" + GAME_ICE.memotemp);
   TB_MEMO_B.GAME_B(4,"" + GAME_ICE.memotemp);
   
   TB_BACK.GAME(0,GESTION_JS.IDIOM[87]);  
   TB_WOUT.GAME(0,GESTION_JS.IDIOM[80]);
   TB_WOUT_B.GAME_B(0,GESTION_JS.IDIOM[80]);
   GO_ANUNCIO.SetActive(false);
   GO_WIN.SetActive(true);
   

 }
}
