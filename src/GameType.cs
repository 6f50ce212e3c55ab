/*
 * Draws an immediate-mode menu while showGameMenu is true: a row of category buttons, one of which
 * opens a window of game-type buttons. Choosing a game type stores a string in gameType and hides
 * the menu, and "The Slayer Zone" also sets gameType directly.
 */
using UnityEngine;
using System;

public class GameType : MonoBehaviour {
	
	private bool showGameMenu;
	public bool doWindow0 = false;
	private string gameType;
	
	private void ShowGameOptions(int windowID)
	{
		
		// Positions are fractions of the screen. 1/8f is written as a float because the integer
		// 1/8 would be 0, while terms like Screen.width/24 use integer division; for example, a
		// width of 1000 gives 41. Rows sit at 1/8, 2/8 and 3/8 of the height, with 5/24-wide
		// columns starting at 1, 6, 11 and 16 twenty-fourths.
		if ( GUI . Button ( new Rect( 1/8f * Screen.width, Screen.height/8, 2/8f * Screen.width, Screen.height/16),"Invasion" ) ) 
	    {
			gameType="Invasion";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( Screen.width/24, 2*Screen.height/8, 5*Screen.width/24 , Screen.height/16),"Byte" ) ) 
	    {
			gameType="Byte";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( 6*Screen.width/24, 2*Screen.height/8, 5*Screen.width/24 , Screen.height/16),"Dodgeball" ) ) 
	    {
			gameType="Dodgeball";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( 11*Screen.width/24, 2*Screen.height/8, 5*Screen.width/24 , Screen.height/16 ) , "DOPPELGAUNTLET" )) 
	    {
			gameType="Doppelgauntlet";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( 16*Screen.width/24, 2*Screen.height/8, 5*Screen.width/24 , Screen.height/16 ) , "Infiltration" )) 
	    {
			gameType="Infiltration";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( 1/24f * Screen.width, 3*Screen.height/8, 5*Screen.width/24 , Screen.height/16 ) , "King of the Hill" )) 
	    {
			gameType="KOH";
			showGameMenu=false;
		}
			

		if ( GUI . Button ( new Rect( 6*Screen.width/24, 3*Screen.height/8, 5*Screen.width/24 , Screen.height/16),"TDM" ) ) 
	    {
			gameType="TDM";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( 11*Screen.width/24, 3*Screen.height/8, 5*Screen.width/24 , Screen.height/16), "Capture the Goat" ) ) 
	    {
			gameType="Goat";
			showGameMenu=false;
		}
		if ( GUI . Button ( new Rect( 16*Screen.width/24, 3*Screen.height/8, 5*Screen.width/24 , Screen.height/16),"Flag" ) ) 
	    {
			gameType="Flag";
			showGameMenu=false;
		}
	}
	
	private void OnGUI()
	{
	if(showGameMenu!=false){
		// doWindow0 latches once the button is pressed. Immediate-mode GUI draws only what is
		// called in each pass, so the window has to be called again on every OnGUI, and the flag
		// keeps it open.
		if ( GUI . Button ( new Rect ( Screen.width/24, Screen.height/8, 5*Screen.width/24 , 3*Screen.height/16 ),"Search Stronghold" ) || doWindow0 ) 
	    {
			// The window spans the screen minus 24-pixel margins; ShowGameOptions's rects are
			// placed in the window's own coordinates, not the screen's.
			GUI.Window ( 0 ,  new Rect( 24, Screen.height/8, Screen.width-48, 3*Screen.height/16 ), ShowGameOptions," ");
			doWindow0 =true;
	 	}
		if ( GUI . Button ( new Rect ( 6*Screen.width/24, Screen.height/8, 5*Screen.width/24 , 3*Screen.height/16 ),"No Boomstick" ) ) 
	    {
			showGameMenu=false;
	 	}
		if ( GUI . Button ( new Rect ( 11*Screen.width/24, Screen.height/8, 5*Screen.width/24 , 3*Screen.height/16 ),"Slayer Sports" ) ) 
	    {
			showGameMenu=false;
	 	}
		if ( GUI . Button ( new Rect ( 16*Screen.width/24, Screen.height/8, 5*Screen.width/24 , 3*Screen.height/16 ),"The Slayer Zone" ) ) 
	    {
			showGameMenu=false;
			gameType="TheSlayerZone";
	 	}
	
		
	}
	}	
}
