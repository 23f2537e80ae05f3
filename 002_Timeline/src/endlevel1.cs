/*
 * Ends the game the first time the player enters this trigger. It plays a random intro track, sets
 * GAMECOMPLETED, shows the escape message, stops enemies and player movement, and opens the
 * LEVELEND UI.
 */
using UnityEngine;

public class endlevel1 : MonoBehaviour {

	globalvars ROOT;
	audiomanager AUDIO;
	
	private int completed;
	
	void Start () {
		
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
	
		completed=0;		
		
	}
	
	
	void OnTriggerEnter(Collider other)
	{
		
		if (other.tag=="Player" && completed==0)				///  Trigger
		{
			
			// Set before anything else, so later entries into the trigger do nothing.
			completed=1;
			
			if(ROOT.TESTING)	// if testing don't load next level
			{
			AUDIO.PLAYRANDOMINTRO();
			ROOT.GAMECOMPLETED=1;
			ROOT.SHOWMESSAGE(5,"YOU HAVE ESCAPED!");
			ROOT.ENEMYSTOP();
			ROOT.setMOVE(false);
			
			ROOT.SHOWUI("LEVELEND");						// show End GUI
				
			}else{
			AUDIO.PLAYRANDOMINTRO();
			ROOT.GAMECOMPLETED=1;
			ROOT.SHOWMESSAGE(5,"YOU HAVE ESCAPED!");
			ROOT.ENEMYSTOP();
			ROOT.setMOVE(false);
			
			ROOT.SHOWUI("LEVELEND");						// show End GUI
				
			}
			
		}			
		
	}

}
