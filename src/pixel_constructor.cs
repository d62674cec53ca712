/*
 * At startup, spawns a 16x16 grid of pixel cells and 15 colour swatches in rows of five, numbered
 * from 1. Each one is parented to PIXEL_HERE's parent.
 */
using UnityEngine;

[System.Serializable]
public class pixel_constructor : MonoBehaviour {
 public GameObject PIXEL_HERE ;
 private GameObject Pixel_TEMP;
 public GameObject Pixel;
 public GameObject Pixel_color;
 
 public pixel_color pixel_color_js;
 public MINIPIXEL minipixel;
 
 
 public int linea = -1;
 public int pos;
	
	 
 public virtual void Start (){
 
 
 
	for(int pixel = 0; pixel<256; pixel++){
	  // Every 16 cells the column resets and the row advances. Because linea starts at -1, the
	  // first row is 0.
	  if(pixel%16==0)
	  {
		pos=0;
		linea++;
	  }
      // For example, cell 17 is at column 0, row 1, so x is 19.9 and y is 15 - 0.275 = 14.725.
      Pixel_TEMP = (GameObject)Instantiate(Pixel, new Vector3(19.9f+(0.275f*pos), ( 15-(linea*0.275f)),0), Quaternion.identity);
      Pixel_TEMP.name = "PIXEL_"+(pixel+1);
      Pixel_TEMP.transform.parent = PIXEL_HERE.transform.parent;
      minipixel =  (MINIPIXEL)(Pixel_TEMP.transform.gameObject.GetComponent("MINIPIXEL"));
      minipixel.id_pixel = pixel+1;
      minipixel.EDITOR = -1;
      pos++;
	}
	
	
	
	// Reset the layout counters before reusing them for the palette.
	pos=0;
    linea = -1;
 
	for(int por_color = 0; por_color<15; por_color++){
	
	  // Five swatches per row gives three rows, spaced 0.75 apart.
	  if(por_color%5==0)
	  {
		pos=0;
		linea++;
	  }
	  Pixel_TEMP = (GameObject)Instantiate(Pixel_color, new Vector3(20.5f+(0.75f*pos), ( 17-(linea*0.75f)),0), Quaternion.identity);
      pixel_color_js =  (pixel_color)(Pixel_TEMP.transform.gameObject.GetComponent("pixel_color"));
	  Pixel_TEMP.transform.parent = PIXEL_HERE.transform.parent;
	  pixel_color_js.id_color = por_color+1;
	  Pixel_TEMP.name = "PIXELCOLOR_"+(por_color+1);
      pos++;
	 }
	
 
 
 }
 
 public virtual void Update (){
 }
}
