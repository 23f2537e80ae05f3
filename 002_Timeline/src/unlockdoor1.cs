/*
 * Drives the door-one console text. Start shows the unlocked label if ROOT already records the
 * door as unlocked, and UNLOCKDOOR1 clears the lock flag once, so later calls do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class unlockdoor1: MonoBehaviour
{
	globalvars 		ROOT;
	audiomanager	AUDIO;

	// Use this for initialization
	void Start ()
    {
    	ROOT 	= GameObject.Find ("ROOT").GetComponent <globalvars>();
    	AUDIO 	= GameObject.Find ("ROOT").GetComponent <audiomanager>();
    	
    	if(ROOT.DOOR1LOCKED == 0){GetComponent <Text>().text = "DOOR UNLOCKED - ADMIN ACCESS ONLY.";}
	}
    
    
    public void UNLOCKDOOR1()
    {
    	if(ROOT.DOOR1LOCKED == 1)
	    	{
	    		ROOT.DOOR1LOCKED = 0;
	    		GetComponent <Text>().text = "DOOR UNLOCKED - ADMIN ACCESS ONLY.";
	    		AUDIO.playCLICK1();
	    		ROOT.SHOWMESSAGE(3, "DOOR UNLOCKED");
	    		}
	    }
}
