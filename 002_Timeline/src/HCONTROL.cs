/*
 * Runs the level-one room. On start it places the player. A tenth of a second later it records the
 * level, freezes movement, opens the intro UI, plays intro audio and rolls a new four-digit code
 * for door 1. All state lives on the globalvars and audiomanager components of the ROOT object.
 * Each frame, Update turns the name in ROOT.LOOKINGAT into hover text in ROOT.DESC, first through
 * checkCRYSTALS and then through one long else-if chain, so the text follows what is looked at and
 * the flags on ROOT.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class HCONTROL : MonoBehaviour 
{
	/// <summary>
	/// Both references are taken from the object named ROOT in Start; if no object has that name,
	/// Find returns null and the GetComponent call throws.
	/// </summary>
	private globalvars ROOT;
	private audiomanager AUDIO;
	// Use this for initialization
	void INIT()
	{

		// Runs 0.1 s after Start through Invoke, so the player has already been placed; the level
		// number is also saved to PlayerPrefs.
		ROOT.SETCURRENTLEVEL(1);
		print("CURRENT LEVEL = "+ROOT.currentlevel);
		ROOT.setMOVE(false);
		// Opening LEVELINTRO frees the cursor, counts one open UI and stops the burner; the cursor
		// locks again only when CLOSEUI brings the count back to zero.
		ROOT.SHOWUI("LEVELINTRO");
		AUDIO.PLAYRANDOMINTRO();
			
		// Integer Random.Range excludes its maximum, so the first digit is 2 to 4 and the other
		// three are 1 to 4.
		ROOT.D1CODE1 = Random.Range(2,5).ToString();
		ROOT.D1CODE2 = Random.Range(1,5).ToString();
		ROOT.D1CODE3 = Random.Range(1,5).ToString();
		ROOT.D1CODE4 = Random.Range(1,5).ToString();
		// The digits are joined as text, e.g. 2, 4, 1, 3 gives "2413"; since the first digit is at
		// least 2, the code never equals the starting DOOR1INPUT of "1111".
		ROOT.DOOR1CODE = ROOT.D1CODE1+ROOT.D1CODE2+ROOT.D1CODE3+ROOT.D1CODE4;
	
		print("DOOR 1 CODE = "+ROOT.DOOR1CODE);
		print("DOOR 1 INPUT = "+ROOT.DOOR1INPUT);
	}
	void Start () 
	{	
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		// INIT is delayed, so SETPLAYERTO below runs before it.
		Invoke("INIT",0.1f);
		ROOT.SETPLAYERTO("PLAYERSTART");
	}
	
	void Update () 
	{
		// DESC is emptied every frame, so a name not matched below, or matched with its flag
		// condition false, shows no text.
		ROOT.DESC = string.Empty;
		// Crystals are checked first; none of their names appear in the chain below, so their text
		// is not overwritten in the same frame.
		checkCRYSTALS();
		// Only the first matching branch runs; when a branch's flag test fails, the name falls
		// through, e.g. door1 with DOOR1LOCKED at 0 gives empty text.
		if(ROOT.LOOKINGAT=="NOTE1")
		{
			ROOT.DESC = "A crumpled up note lying on the table.";
		}
		else if(ROOT.LOOKINGAT=="NOTE2")
		{
			ROOT.DESC = "Another note lying on the table.";
		}
		else if(ROOT.LOOKINGAT=="NOTE3")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE4")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE5")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE6")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE7")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE8")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE9")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="NOTE10")
		{
			ROOT.DESC = "A note.";
		}
		else if(ROOT.LOOKINGAT=="door1" && ROOT.DOOR1LOCKED ==1)
		{
			ROOT.DESC = "A big solid locked door.";
		}
		else if(ROOT.LOOKINGAT=="door2" && ROOT.DOOR2LOCKED == 1)
		{
			ROOT.DESC = "A locked metal door.";
		}
		else if(ROOT.LOOKINGAT=="door3" && ROOT.DOOR3LOCKED == 1)
		{
			ROOT.DESC = "Another locked door.";
		}
		else if(ROOT.LOOKINGAT=="door4" && ROOT.DOOR4LOCKED == 1)
		{
			ROOT.DESC = "Locked door number 4.";
		}
		//SWITCHES
		else if(ROOT.LOOKINGAT=="sw1")
		{
			ROOT.DESC = "A switch of some kind.";
		}
		else if(ROOT.LOOKINGAT=="sw2")
		{
			ROOT.DESC = "A switch of some kind.";
		}
		else if(ROOT.LOOKINGAT=="sw3")
		{
			ROOT.DESC = "A switch of some kind.";
		}
		else if(ROOT.LOOKINGAT=="sw4")
		{
			ROOT.DESC = "A switch of some kind.";
		}
		//SIGN
		else if(ROOT.LOOKINGAT=="thesign")
		{
			if(ROOT.signdone==0)
			{
				// Once signdone is non-zero this branch still matches but writes nothing, so the
				// sign shows empty text.
				ROOT.DESC = "A rusty metal sign screwed to the wall.";
			}
		}
		//SCREWS
		else if(ROOT.LOOKINGAT=="screw1")
		{
			ROOT.DESC = "A loose screw.";
		}
		else if(ROOT.LOOKINGAT=="screw2")
		{
			ROOT.DESC = "Screw is loose.";
		}
		else if(ROOT.LOOKINGAT=="screw3")
		{
			ROOT.DESC = "A loose screw.";
		}
		else if(ROOT.LOOKINGAT=="screw4")
		{
			ROOT.DESC = "Screw is loose.";
		}
		//SAFE
		else if(ROOT.LOOKINGAT=="dial1" && ROOT.safedone==0)
		{
			// Dial text appears only while safedone is 0.
			ROOT.DESC = "Dial 1.";
		}
		else if(ROOT.LOOKINGAT=="dial2"&& ROOT.safedone==0)
		{
			ROOT.DESC = "Dial 2.";
		}
		else if(ROOT.LOOKINGAT=="dial3"&& ROOT.safedone==0)
		{
			ROOT.DESC = "Dial 3.";
		}
		else if(ROOT.LOOKINGAT=="dial4"&& ROOT.safedone==0)
		{
			ROOT.DESC = "Dial 4.";
		}
		else if(ROOT.LOOKINGAT=="safeswitch"&& ROOT.safedone==1 && ROOT.DOOR3LOCKED==1)
		{
			// The button is described only while safedone is 1 and door 3 is still locked.
			ROOT.DESC = "A big red button.";
		}
		//FUSES
		else if(ROOT.LOOKINGAT=="fuseCOLLECT1")
		{
			ROOT.DESC = "An old industrial fuse.";
		}
		else if(ROOT.LOOKINGAT=="fuseCOLLECT2")
		{
			ROOT.DESC = "An old fuse.";
		}
		else if(ROOT.LOOKINGAT=="fuseCOLLECT3")
		{
			ROOT.DESC = "A dirty old fuse. I wonder if it works?";
		}
		else if(ROOT.LOOKINGAT=="fuseCOLLECT4")
		{
			ROOT.DESC = "A fuse.";
		}
		//FUSEBOX DOOR
		else if(ROOT.LOOKINGAT=="fdoor1")
		{
			ROOT.DESC = "A rusty door.";
		}
		else if(ROOT.LOOKINGAT=="fdoor2")
		{
			ROOT.DESC = "A fusebox door.";
		}
		else if(ROOT.LOOKINGAT=="fdoor3")
		{
			ROOT.DESC = "A rusted door.";
		}
		else if(ROOT.LOOKINGAT=="fdoor4")
		{
			ROOT.DESC = "Fusebox door.";
		}
		//FUSEBOXES
		else if(ROOT.LOOKINGAT=="fusebox1")
		{
			if(ROOT.fuse1done==1)
			{
				// Any fuse1done value other than 1, including 0, reads as needing a fuse.
				ROOT.DESC = "Fuse in place.";
			}
			else
			{
				ROOT.DESC = "Needs a fuse?";
			}
		}
		else if(ROOT.LOOKINGAT=="fusebox2")
		{
			if(ROOT.fuse2done==1)
			{
				ROOT.DESC = "Fuse in place.";
			}
			else
			{
				ROOT.DESC = "Needs a fuse?";
			}
		}
		else if(ROOT.LOOKINGAT=="fusebox3")
		{
			if(ROOT.fuse3done==1)
			{
				ROOT.DESC = "Fuse in place.";
			}
			else
			{
				ROOT.DESC = "Needs a fuse?";
			}
		}
		else if(ROOT.LOOKINGAT=="fusebox4")
		{
			if(ROOT.fuse4done==1)
			{
				ROOT.DESC = "Fuse in place.";
			}
			else
			{
				ROOT.DESC = "Needs a fuse?";
			}
		}
		//FUSE SWITCHES
		else if(ROOT.LOOKINGAT=="fswitch1"&& ROOT.fuseswitch1done==0)
		{
			// Tripswitch text shows only while that switch's done flag is 0.
			ROOT.DESC = "Tripswitch.";
		}
		else if(ROOT.LOOKINGAT=="fswitch2"&& ROOT.fuseswitch2done==0)
		{
			ROOT.DESC = "Tripswitch.";
		}
		else if(ROOT.LOOKINGAT=="fswitch3"&& ROOT.fuseswitch3done==0)
		{
			ROOT.DESC = "Tripswitch.";
		}
		else if(ROOT.LOOKINGAT=="fswitch4"&& ROOT.fuseswitch4done==0)
		{
			ROOT.DESC = "Tripswitch.";
		}
		//TRAP DOOR
		else if(ROOT.LOOKINGAT=="trapdoor")
		{
			ROOT.DESC = "A trap door.";
		}
		//SPARKS
		else if(ROOT.LOOKINGAT=="SPARK1")
		{
			ROOT.DESC = "Wire is damaged - repair it?";
		}
		else if(ROOT.LOOKINGAT=="SPARK2")
		{
			ROOT.DESC = "Wire is damaged - repair it?";
		}
		else if(ROOT.LOOKINGAT=="SPARK3")
		{
			ROOT.DESC = "Wire is damaged - repair it?";
		}
		else if(ROOT.LOOKINGAT=="SPARK4")
		{
			ROOT.DESC = "Wire is damaged - repair it?";
		}
		//COMPUTER
		else if(ROOT.LOOKINGAT=="computer" && ROOT.COMPUTERON == 0)
		{
			// Only COMPUTERON values 0 and 1 produce text.
			ROOT.DESC = "There is no power getting to this computer.";
		}
		else if(ROOT.LOOKINGAT=="computer" && ROOT.COMPUTERON ==1)
		{
			ROOT.DESC = "Click to boot up system.";
		}
		//GENERATOR
		else if(ROOT.LOOKINGAT=="gswitch"&& ROOT.GENERATORON == 0)
		{
			ROOT.DESC = "An old electrical switch.";
		}
		else if(ROOT.LOOKINGAT=="gswitch"&& ROOT.GENERATORON == 1)
		{
			// generatorswitch sets GENERATORON to 1, which moves the switch and generator1 to
			// their running texts.
			ROOT.DESC = "Looks like it started the generator.";
		}
		else if(ROOT.LOOKINGAT=="generator1"&& ROOT.GENERATORON == 1)
		{
			ROOT.DESC = "Surprisingly, the generator is actually running.";
		}
		else if(ROOT.LOOKINGAT=="generator1"&& ROOT.GENERATORON == 0)
		{
			ROOT.DESC = "This generator has not been running for a long time.";
		}
		else if(ROOT.LOOKINGAT=="generator3"&& ROOT.GENERATORON == 0)
		{
			// generator3 has text only while the generator is off.
			ROOT.DESC = "I doubt if this generator will run.";
		}
		//SILLY TEXT!
		else if(ROOT.LOOKINGAT=="SCARYDOOR")
		{
			ROOT.DESC = "There is no way I can open this door.";
		}
		
	}
	/// <summary>
	/// Writes DESC only for crystal1 to crystal10 and otherwise keeps the empty value set at the
	/// top of Update.
	/// </summary>
	void checkCRYSTALS()
	{
		if(ROOT.LOOKINGAT=="crystal1")
		{
			ROOT.DESC = "A strange crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal2")
		{
			ROOT.DESC = "A red crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal3")
		{
			ROOT.DESC = "A crystal emitting a dark energy.";
		}
		else if(ROOT.LOOKINGAT=="crystal4")
		{
			ROOT.DESC = "An odd crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal5")
		{
			ROOT.DESC = "A weird crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal6")
		{
			ROOT.DESC = "A strange  crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal7")
		{
			ROOT.DESC = "A red reflective crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal8")
		{
			ROOT.DESC = "A crystal emitting a dark energy.";
		}
		else if(ROOT.LOOKINGAT=="crystal9")
		{
			ROOT.DESC = "An odd shiny crystal.";
		}
		else if(ROOT.LOOKINGAT=="crystal10")
		{
			ROOT.DESC = "A crystal with energy swirling within.";
		}
	}
	
}
