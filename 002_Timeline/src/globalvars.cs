/*
 * Holds the game's shared state as public fields on the ROOT object, which other scripts read and
 * write directly; most flags are ints used as 0 or 1. Award and level values are also written to
 * PlayerPrefs and saved at once. SHOWUI and CLOSEUI keep the UIopen count that decides cursor lock
 * and whether the burner moves. LOOKPRESSED gives PRESSING a brief pulse, and OPENDOOR clears a
 * door's lock flag and slides it open. RESETPLAYERANDBURNER adds the time spent to totaltime and
 * returns player and burner to their start points.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

public partial class globalvars : MonoBehaviour
{

	public int DEBUGON 		= 1;
	public int GOOGLE 		= 1;

	public int CAMPOSITION = 1;

	public string CAMNAME = "start";
	public int ENEMYALIVE 	= 1;
	public int STARTPOS = 1;
	public int currentlevel = 1;
	public int itemMODE = 1;
	/// <summary>
	/// The name HCONTROL and generatorswitch compare against; DESC is the text HCONTROL derives
	/// from it each frame.
	/// </summary>
	public string LOOKINGAT = string.Empty;
	public string DESC = string.Empty;
	public string TEXTMESSAGE = string.Empty;

	public audiomanager AUDIO;
	
	public int ONFLOOR;
	public int ENEMYMODE;
	public int GAMECOMPLETED;
	
	public int JUMPING;
	public int PRESSING;
	
	public int livesused;
	public int signdone;
	public int screwsdone;
	public int fusesgot;
	public int fuse1done;
	public int fuse2done;
	public int fuse3done;
	public int fuse4done;
	public int fuseswitch1done;
	public int fuseswitch2done;
	public int fuseswitch3done;
	public int fuseswitch4done;
	public int safedone;
	public int safecode1;
	public int safecode2;
	public int safecode3;
	public int safecode4;
	public int NOTE2SHOW;
	
	public float timeLEFT;
	public float totaltime;
	
	public int terminaldooropened;
	public int GENERATORSWITCHES;
	
	public int GENERATORON;
	public int COMPUTERON;
	public int SPARKSDONE;
	
	public int ALIVE 		= 1;
	public int GASON 		= 1;
	/// <summary>
	/// Seconds in one attempt; RESETPLAYERANDBURNER subtracts timeLEFT from it.
	/// </summary>
	public float timeTOTAL = 120f;
	/// <summary>
	/// True while a UI has freed the cursor; generatorswitch ignores presses while it is true.
	/// </summary>
	public bool mouseactive = true;
	public string carriedname = string.Empty;
	public int DOOR1LOCKED 	= 1;
	public int DOOR2LOCKED 	= 1;
	public int DOOR3LOCKED 	= 1;
	public int DOOR4LOCKED 	= 1;
	public string D1CODE1 	= "0";
	public string D1CODE2	= "0";
	public string D1CODE3 	= "0";
	public string D1CODE4 	= "0"; 
	public string POS1 		= "1";
	public string POS2 		= "1";
	public string POS3 		= "1";
	public string POS4 		= "1";
	/// <summary>
	/// HCONTROL.INIT replaces this with a rolled code.
	/// </summary>
	public string DOOR1CODE = "0000";
	public string DOOR1INPUT = "1111";
	
	public int AWARD1GOT;
	public int AWARD2GOT;
	public bool move = true;
	public bool look = true;
	public bool shoot = true;
	public bool timeron = true;
	public int toolow = -50;
	

	/// <summary>
	/// Sets the flag and the PlayerPrefs key AWARD1GOT, saving at once; calling again rewrites the
	/// same value and shows the message again.
	/// </summary>
	public void AWARD1()
	{
		AWARD1GOT = 1;
		PlayerPrefs.SetInt("AWARD1GOT", 1);
		PlayerPrefs.Save();
		print("AWARD 1 GOT");
		SHOWMESSAGE(3, "YOU UNLOCKED AWARD 1 - CHECK THE TITLE SCREEN FOR DETAILS");
	}
	public void AWARD2()
	{
		AWARD2GOT = 1;
		PlayerPrefs.SetInt("AWARD2GOT", 1);
		PlayerPrefs.Save();
		print("AWARD 2 GOT");
		SHOWMESSAGE(3, "YOU UNLOCKED AWARD 2 - CHECK THE TITLE SCREEN FOR DETAILS");
	}
	/// <summary>
	/// Every call raises UIopen and needs one matching CLOSEUI; if Resources/UI has no prefab of
	/// that name, the load gives null and Instantiate throws after the count has already risen.
	/// </summary>
	public void SHOWUI(string uiname)
	{
		Cursor.lockState = CursorLockMode.None;
		mouseactive = true;
		UIopen++;
		Instantiate(Resources.Load("UI/" + uiname) as GameObject);
		print("UI OPEN = "+UIopen);
		ENEMYSTOP();
	}
	public void CLOSEUI()
	{
		print("UI CLOSE = "+UIopen);
		UIopen--;
		// The cursor only locks again, and the enemy only moves on, once the last open UI has closed.
		if(UIopen<=0)
		{
			ENEMYRESUME();
			Cursor.lockState = CursorLockMode.Locked;
			mouseactive=false;
		}
		// Runs after the check above, so an extra close still relocks the cursor and then resets
		// the count to 0.
		if(UIopen<0)
		{
			UIopen = 0;
		}
	}
	public void SETCURRENTLEVEL(int levelnum)
	{
		currentlevel = levelnum;
		PlayerPrefs.SetInt("currentlevel", levelnum);
		PlayerPrefs.Save();
	}
	
	public void JUMPPRESSED()
	{
		JUMPING=1;
	}
	public void JUMPNOTPRESSED()
	{
		JUMPING=0;
	}
	public void LOOKPRESSED()
	{
		PRESSING=1;
		print("LOOK PRESSED");
		// PRESSING drops back to 0 through Invoke about 0.01 s later, so Update scripts see a
		// press only for that short window.
		Invoke("LOOKNOTPRESSED",0.01f);
	}
	public void LOOKNOTPRESSED()
	{
		PRESSING=0;
	}
	public void HIDEHELP()
	{
		// The four help texts are destroyed by name 5 seconds later.
		Invoke("HIDESTUFF",5);
	}
	public void HIDESTUFF()
	{
		Destroy(GameObject.Find("interacttext"));
		Destroy(GameObject.Find("jumptext"));
		Destroy(GameObject.Find("movetext"));
		Destroy(GameObject.Find("looktext"));
	}

	public void SAVELIVES()
	{
		livesused++;
		print("SAVE LIVES = "+livesused);
	}
	public void SAVECRYSTALS()
	{
		crystalsgot++;
		print("SAVE CRYSTALS = "+crystalsgot);
	}
	
	public void SETBURNERTO(string OBJECTNAME)
	{
		// Puts the burner in PLAYER and the named object in TARGET, then warps the burner's
		// NavMeshAgent straight to that position.
		PLAYER = GameObject.Find("burner");
		TARGET = GameObject.Find(OBJECTNAME);
		print("SET BURNER TO "+TARGET);
		NavMeshAgent agent = PLAYER.GetComponent<NavMeshAgent>();
		agent.Warp(TARGET.transform.position);
	}
	public void RESETPLAYERANDBURNER()
	{
		// Adds the time used this attempt against the full timeTOTAL, e.g. timeLEFT 45 of 120 adds
		// 75 to totaltime.
		totaltime = totaltime + (timeTOTAL-timeLEFT);
		print("ADD TIME AT RESET PLAYER & BURNER "+totaltime);
		// Cancels any pending RESETBURNER Invoke on this component before repositioning.
		CancelInvoke("RESETBURNER");
		SETPLAYERTO("PLAYERSTART");

		setMOVE(true);
		SETBURNERTO("BURNERRESET");
	}
	public void OPENDOOR(int ID, string OBJECTNAME, float height)
	{
		GameObject obj = GameObject.Find(OBJECTNAME);
		// A branch runs only while its door is locked, and the flag is cleared before the tween,
		// so a repeat call or an ID outside 1 to 4 does nothing; the door slides height units
		// along z over one second, then iTween calls DOOROPENED here.
		if(ID == 1 && DOOR1LOCKED==1)
		{
			DOOR1LOCKED = 0;
			AUDIO.playDOOROPEN();
			iTween.MoveBy(obj, iTween.Hash("z",height,"time",1,"easetype", "Linear","oncomplete","DOOROPENED","oncompletetarget", this.gameObject));
			SHOWMESSAGE(2,"DOOR 1 OPENED");
		}
		else if(ID == 2 && DOOR2LOCKED==1)
		{
			DOOR2LOCKED = 0;
			AUDIO.playDOOROPEN();
			iTween.MoveBy(obj, iTween.Hash("z",height,"time",1,"easetype", "Linear","oncomplete","DOOROPENED","oncompletetarget", this.gameObject));
			SHOWMESSAGE(2,"DOOR 2 OPENED");
		}
		else if(ID == 3 && DOOR3LOCKED==1)
		{
			DOOR3LOCKED = 0;
			AUDIO.playDOOROPEN();
			iTween.MoveBy(obj, iTween.Hash("z",height,"time",1,"easetype", "Linear","oncomplete","DOOROPENED","oncompletetarget", this.gameObject));
			SHOWMESSAGE(2,"DOOR 3 OPENED");
		}
		else if(ID == 4 && DOOR4LOCKED==1)
		{
			DOOR4LOCKED = 0;
			AUDIO.playDOOROPEN();
			iTween.MoveBy(obj, iTween.Hash("z",height,"time",1,"easetype", "Linear","oncomplete","DOOROPENED","oncompletetarget", this.gameObject));
			SHOWMESSAGE(2,"DOOR 4 OPENED");
		}
	}
	public void DOOROPENED()
	{
		print("DOOR OPENED ");
	}
	public void CLOSEALLUI()
	{
		GameObject[] openUIs = GameObject.FindGameObjectsWithTag("CLOSEUI");
		for (var i = 0; i < openUIs.Length; i ++ )
		{
			// SendMessage uses its default options, so a tagged object without a CLOSEUI method
			// logs an error.
			openUIs[i].SendMessage("CLOSEUI");
		}
	}
	public void ENEMYSTOP()
	{
		// Does nothing when no object named burner exists.
		if(GameObject.Find("burner"))
		{
			GameObject.Find("burner").GetComponent<AIBURNER>().theAgent.Stop();
		}
	}
	public void ENEMYRESUME()
	{
		if(GameObject.Find("burner"))
		{
			GameObject.Find("burner").GetComponent<AIBURNER>().theAgent.Resume();
		}
	}

}
