/*
 * Maps small integer ids to fixed colours through static lookup methods. Each method writes 0-255
 * channel values into three shared static fields, then divides each by 255 to build a Unity Color
 * with alpha 1. Because those fields are shared, an id that no case covers returns whatever
 * channels the previous call of any method left behind. Before anything is set they hold 1, which
 * gives 1/255 ≈ 0.004, a near-black. SELECT gives background colours for ids 0-36, and
 * SELECTFONTOPTIMO gives the text colour paired with each of those ids. SELECTFONT either defers
 * to that pairing or picks one of its own fixed colours, and SELECTFONTAPP gives label colours;
 * Toast asks it for id 0 to style message text.
 */
using UnityEngine;

[System.Serializable]
public class COLOR_ARRAY : MonoBehaviour
{
    /// <summary>
    /// Shared scratch channel for every lookup method, holding a 0-255 value despite its float
    /// type. Its initial 1 only shows up if the first lookup ever made uses an id that no case
    /// covers.
    /// </summary>
    [System.NonSerialized]
    public static float color_R = 1;
    /// <summary>
    /// Same scale and sharing as color_R. Every case in every method writes all three channels
    /// together, so a returned colour never mixes two entries.
    /// </summary>
    [System.NonSerialized]
    public static float color_G = 1;
    /// <summary>
    /// Third of the shared channels. Any method's unlisted id reads whatever values these three
    /// fields last received from any lookup.
    /// </summary>
    [System.NonSerialized]
    public static float color_B = 1;
    /// <summary>
    /// The lookup methods are static and read no instance state, so they can be called without this
    /// component sitting on any object.
    /// </summary>
    public virtual void Start()
    {
    }        public static Color SELECT(int id)
    {
        // Ids 0 and 24 give the same white.
        switch (id)
        {   
            case 0: 
                color_R = 255;
                color_G = 255;
                color_B = 255;
                break;  
                
            case 1: 
                color_R = 255;
                color_G = 200;
                color_B = 200;
                break;   

            case 2: 
                color_R = 255;
                color_G = 250;
                color_B = 180;
                break;  

            case 3: 
                color_R = 220;
                color_G = 240;
                color_B = 140;
                break;  

            case 4: 
                color_R = 160;
                color_G = 225;
                color_B = 255;
                break;   

            case 5: 
                color_R = 205;
                color_G = 180;
                color_B = 255;
                break;  

            case 6: 
                color_R = 255;
                color_G = 190;
                color_B = 235;
                break;  

            case 7: 
                color_R = 230;
                color_G = 70;
                color_B = 70;
                break;   

            case 8: 
                color_R = 255;
                color_G = 225;
                color_B = 45;
                break;  

            case 9: 
                color_R = 185;
                color_G = 210;
                color_B = 35;
                break;  

            case 10: 
                color_R = 65;
                color_G = 190;
                color_B = 255;
                break;

            case 11: 
                color_R = 130;
                color_G = 90;
                color_B = 215;
                break;  

            case 12: 
                color_R = 255;
                color_G = 100;
                color_B = 220;
                break;  

            case 13: 
                color_R = 120;
                color_G = 0;
                color_B = 0;
                break;   

            // Example: id 14 gives (180, 130, 0) / 255 ≈ (0.706, 0.510, 0).
            case 14: 
                color_R = 180;
                color_G = 130;
                color_B = 0;
                break;  

            case 15: 
                color_R = 105;
                color_G = 125;
                color_B = 0;
                break;  

            case 16: 
                color_R = 0;
                color_G = 115;
                color_B = 175;
                break;   

            case 17: 
                color_R = 70;
                color_G = 40;
                color_B = 140;
                break;  

            case 18: 
                color_R = 145;
                color_G = 5;
                color_B = 115;
                break;  

            case 19: 
                color_R = 235;
                color_G = 195;
                color_B = 170;
                break;
            
            case 20: 
                color_R = 255;
                color_G = 220;
                color_B = 155;
                break;  
                
            case 21: 
                color_R = 155;
                color_G = 230;
                color_B = 140;
                break;   

            case 22: 
                color_R = 140;
                color_G = 240;
                color_B = 225;
                break;  

            case 23: 
                color_R = 160;
                color_G = 190;
                color_B = 255;
                break;  

            case 24: 
                color_R = 255;
                color_G = 255;
                color_B = 255;
                break;   

            case 25: 
                color_R = 165;
                color_G = 95;
                color_B = 65;
                break;  

            case 26: 
                color_R = 255;
                color_G = 115;
                color_B = 45;
                break;  

            case 27: 
                color_R = 80;
                color_G = 185;
                color_B = 55;
                break;   

            case 28: 
                color_R = 30;
                color_G = 205;
                color_B = 190;
                break;  

            case 29: 
                color_R = 60;
                color_G = 105;
                color_B = 215;
                break;  

            // Ids 30 and 36 are greys with equal channels: 120/255 ≈ 0.471 and 40/255 ≈ 0.157.
            case 30: 
                color_R = 120;
                color_G = 120;
                color_B = 120;
                break;

            case 31: 
                color_R = 110;
                color_G = 45;
                color_B = 15;
                break;  

            case 32: 
                color_R = 235;
                color_G = 60;
                color_B = 0;
                break;  

            case 33: 
                color_R = 30;
                color_G = 120;
                color_B = 15;
                break;   

            case 34: 
                color_R = 0;
                color_G = 130;
                color_B = 110;
                break;  

            case 35: 
                color_R = 15;
                color_G = 50;
                color_B = 135;
                break;  

            case 36: 
                color_R = 40;
                color_G = 40;
                color_B = 40;
                break;

        }
        
        // Channels are floats, so the division is not integer division: 255/255 = 1.0, 200/255 ≈
        // 0.784.
        return new Color(color_R / 255, color_G / 255, color_B / 255);
    }
    /// <summary>
    /// Text colour for the app's own labels; ids 1 and 2 give the same blue. Unlisted ids reuse the
    /// last channels written.
    /// </summary>
    public static Color SELECTFONTAPP(int id)
    {
        switch (id)
        {
            // Toast passes id 0 for its message text, so that text comes out white, (1, 1, 1).
            case 0:
                color_R = 255;
                color_G = 255;
                color_B = 255;
                break;

            // Example: id 1 or id 2 gives (0, 115, 200) / 255 ≈ (0, 0.451, 0.784).
            case 1:
                color_R = 0;
                color_G = 115;
                color_B = 200;
                break;
            case 2:
                color_R = 0;
                color_G = 115;
                color_B = 200;
                break;
            case 3:
                color_R = 50;
                color_G = 160;
                color_B = 10;
                break;
            case 4:
                color_R = 220;
                color_G = 160;
                color_B = 50;
                break;
            case 5:
                color_R = 255;
                color_G = 237;
                color_B = 28;
                break;
        }

        // Example: id 3 gives (50, 160, 10) / 255 ≈ (0.196, 0.627, 0.039).
        return new Color(color_R / 255, color_G / 255, color_B / 255);
    }

	/// <summary>
	/// Only id 0 is defined; any other id returns the colour of the previous lookup of any kind.
	/// </summary>
	public static Color COLORDEJORGE(int id)
	{
	    // Fall-through example: SELECT(7) followed by COLORDEJORGE(5) returns SELECT's (230, 70,
	    // 70), because case 5 does not exist here.
	    switch (id)
	    {
		// Example: id 0 gives (170, 60, 60) / 255 ≈ (0.667, 0.235, 0.235).
		case 0:
		color_R = 170;
		color_G = 60;
		color_B = 60;
		break;
	    }
	    
	    // The three-argument Color constructor sets alpha to 1, as in every other method here, so
	    // none of these colours is translucent.
	    return new Color(color_R / 255, color_G / 255, color_B / 255);
	}
	
    /// <summary>
    /// Font colour for a note. Id 0 hands off to SELECTFONTOPTIMO using the note's colour id, so
    /// the text matches that note's background; ids 1-13 are fixed colours.
    /// </summary>
    public static Color SELECTFONT(int id, int colornota)
    {
        // Returning here skips the switch, so case 0 below is never needed.
        if (id == 0)
        {
            // colornota is read only on this path and ignored for every other id. Example:
            // SELECTFONT(0, 7) returns SELECTFONTOPTIMO(7), (255, 190, 190) / 255, a pale text for
            // SELECT(7)'s (230, 70, 70) background.
            return SELECTFONTOPTIMO(colornota);
        }

        // Ids above 13, and negative ids, match no case and keep the channels of the last lookup,
        // which may have come from SELECTFONTOPTIMO or any other method.
        switch (id)
        {
            // Example: id 1 gives black (0, 0, 0) and id 2 gives white (1, 1, 1).
            case 1:
                color_R = 0;
                color_G = 0;
                color_B = 0;
                break;
            case 2:
                color_R = 255;
                color_G = 255;
                color_B = 255;
                break;
            case 3:
                color_R = 225;
                color_G = 45;
                color_B = 45;
                break;
            case 4:
                color_R = 225;
                color_G = 100;
                color_B = 45;
                break;
            case 5:
                color_R = 225;
                color_G = 185;
                color_B = 45;
                break;
            case 6:
                color_R = 150;
                color_G = 210;
                color_B = 50;
                break;
            case 7:
                color_R = 70;
                color_G = 200;
                color_B = 80;
                break;
            case 8:
                color_R = 30;
                color_G = 210;
                color_B = 135;
                break;
            case 9:
                color_R = 45;
                color_G = 175;
                color_B = 210;
                break;
            case 10:
                color_R = 60;
                color_G = 100;
                color_B = 180;
                break;
            case 11:
                color_R = 135;
                color_G = 65;
                color_B = 215;
                break;
            case 12:
                color_R = 210;
                color_G = 80;
                color_B = 225;
                break;
            case 13:
                color_R = 235;
                color_G = 80;
                color_B = 140;
                break;
        }

        // Example: id 10 gives (60, 100, 180) / 255 ≈ (0.235, 0.392, 0.706).
        return new Color(color_R / 255, color_G / 255, color_B / 255);
    }
    /// <summary>
    /// Text colour paired with each note colour id 0-36, parallel to SELECT; ids 0 and 24 give the
    /// same grey. An unlisted id keeps the previous channels.
    /// </summary>
    public static Color SELECTFONTOPTIMO(int id)
    {
        // SELECTFONT reaches this switch with a note's colour id, so these cases line up with
        // SELECT's ids. An id added to SELECT without a case here leaves that note's text in the
        // previous lookup's colour.
        switch (id)
        {
            // This dark grey sits on SELECT's white backgrounds; 90/255 ≈ 0.353 on each channel.
            case 0:
                color_R = 90;
                color_G = 90;
                color_B = 90;
                break;

            // Pale backgrounds get a stronger text. SELECT(1) is (255, 200, 200), and the text
            // here is (210, 100, 100) ≈ (0.824, 0.392, 0.392).
            case 1:
                color_R = 210;
                color_G = 100;
                color_B = 100;
                break;
            case 2:
                color_R = 225;
                color_G = 155;
                color_B = 40;
                break;
            case 3:
                color_R = 150;
                color_G = 170;
                color_B = 40;
                break;
            case 4:
                color_R = 85;
                color_G = 160;
                color_B = 195;
                break;
            case 5:
                color_R = 150;
                color_G = 115;
                color_B = 205;
                break;
            case 6:
                color_R = 235;
                color_G = 110;
                color_B = 165;
                break;
            // Dark backgrounds get a light text instead. SELECT(7) is (230, 70, 70), and the text
            // here is (255, 190, 190) ≈ (1, 0.745, 0.745).
            case 7:
                color_R = 255;
                color_G = 190;
                color_B = 190;
                break;
            case 8:
                color_R = 175;
                color_G = 125;
                color_B = 25;
                break;
            case 9:
                color_R = 250;
                color_G = 255;
                color_B = 235;
                break;
            // Pairs with SELECT(10), (65, 190, 255); this near-white blue is (230, 245, 255) ≈
            // (0.902, 0.961, 1).
            case 10:
                color_R = 230;
                color_G = 245;
                color_B = 255;
                break;
            case 11:
                color_R = 205;
                color_G = 185;
                color_B = 250;
                break;
            case 12:
                color_R = 255;
                color_G = 215;
                color_B = 235;
                break;
            case 13:
                color_R = 255;
                color_G = 145;
                color_B = 145;
                break;
            case 14:
                color_R = 250;
                color_G = 230;
                color_B = 155;
                break;
            case 15:
                color_R = 225;
                color_G = 240;
                color_B = 165;
                break;
            case 16:
                color_R = 165;
                color_G = 225;
                color_B = 255;
                break;
            case 17:
                color_R = 170;
                color_G = 140;
                color_B = 240;
                break;
            case 18:
                color_R = 255;
                color_G = 160;
                color_B = 205;
                break;
            case 19:
                color_R = 185;
                color_G = 115;
                color_B = 85;
                break;
            // Pairs with SELECT(20), the pale (255, 220, 155); this darker orange is (235, 140,
            // 65) ≈ (0.922, 0.549, 0.255).
            case 20:
                color_R = 235;
                color_G = 140;
                color_B = 65;
                break;
            case 21:
                color_R = 85;
                color_G = 140;
                color_B = 75;
                break;
            case 22:
                color_R = 60;
                color_G = 180;
                color_B = 155;
                break;
            case 23:
                color_R = 100;
                color_G = 125;
                color_B = 195;
                break;
            case 24:
                color_R = 90;
                color_G = 90;
                color_B = 90;
                break;
            case 25:
                color_R = 230;
                color_G = 185;
                color_B = 165;
                break;
            case 26:
                color_R = 255;
                color_G = 210;
                color_B = 155;
                break;
            case 27:
                color_R = 215;
                color_G = 255;
                color_B = 210;
                break;
            case 28:
                color_R = 210;
                color_G = 255;
                color_B = 245;
                break;
            case 29:
                color_R = 200;
                color_G = 215;
                color_B = 255;
                break;
            case 30:
                color_R = 215;
                color_G = 215;
                color_B = 215;
                break;
            case 31:
                color_R = 210;
                color_G = 130;
                color_B = 95;
                break;
            case 32:
                color_R = 255;
                color_G = 180;
                color_B = 130;
                break;
            case 33:
                color_R = 170;
                color_G = 235;
                color_B = 160;
                break;
            case 34:
                color_R = 135;
                color_G = 215;
                color_B = 190;
                break;
            case 35:
                color_R = 150;
                color_G = 180;
                color_B = 255;
                break;
            // Pairs with SELECT(36), the darkest grey (40, 40, 40); this lighter grey is 170/255 ≈
            // 0.667 on each channel.
            case 36:
                color_R = 170;
                color_G = 170;
                color_B = 170;
                break;
        }
        // Example: id 30 gives 215/255 ≈ 0.843 on all three channels.
        return new Color(color_R / 255, color_G / 255, color_B / 255);
    }
    public virtual void Main()
    {
    }
}
