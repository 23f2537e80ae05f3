using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shared game state on the "ROOT" object; other scripts read and write these fields directly
/// rather than through methods.
/// </summary>
public class globalvars : MonoBehaviour
{

	public string versionnumber = "1.0";
	string linkurl			= "http://www.zalvevio.com";
	public int DEBUGON 		= 1;
	public int GOOGLE 		= 1;

	public int CAMPOSITION = 1;

	public string CAMNAME = "start";
	public int ENEMYALIVE 	= 1;
	public int STARTPOS = 1;
	public int currentlevel = 1;
	public int itemMODE = 1;
	public string LOOKINGAT = string.Empty;
	public string DESC = string.Empty;
	public string TEXTMESSAGE = string.Empty;
	public int TEXTMESSAGETIME;

	public audiomanager AUDIO;
	
	public bool TESTING;
	public int DEMO;
	public int counter;
	public maincontroller MAINCONTROLLER;
	public int ONFLOOR;
	public int ENEMYMODE;
	public int GAMECOMPLETED;
	
	public int isTOUCHING;
	public GameObject HITOBJECT;
	public float MOUSESPEED;
	public int JUMPING;
	public int PRESSING;
	public bool quitting;
	public int datapadclicked;
	public int terminalclicked;
	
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
	public int UIopen;
	
	public GameObject PLAYER;
	public GameObject TARGET;
	public GameObject levelintro;
	public int score;
	public int bonus;
	public int muted;
	public bool carryingsomething;
	public int terminal1done;
	public int terminal2done;
	public int terminal3done;
	public int terminal4done;
	public int terminaldooropened;
	public int LOCK1DONE;
	public int GENERATORSWITCHES;
	
	public int GENERATORON;
	public int COMPUTERON;
	public int SPARKSDONE;
	
	public int crystalsgot;
	public int crystal1got;
	public int crystal2got;
	public int crystal3got;
	public int crystal4got;
	public int crystal5got;
	public int crystal6got;
	public int crystal7got;
	public int crystal8got;
	public int crystal9got;
	public int crystal10got;
	public int ALIVE 		= 1;
	public int GASON 		= 1;
	public float timeTOTAL = 120f;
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
	/// Passes the item mode on to the player's controller, which is only found if a "PLAYER" object
	/// exists at Start.
	/// </summary>
	public void SETMODE(int num)
	{
		MAINCONTROLLER.SETITEMMODE(num);
	}
	void Start()
	{
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		if(GameObject.Find("PLAYER")!= null)
		{
			MAINCONTROLLER = GameObject.Find("PLAYER").GetComponent<maincontroller>();
		}
		// Restores saved settings and progress; the defaults apply on a fresh install or after
		// RESETALLVARS.
		muted = PlayerPrefs.GetInt("muted",0);
		score = PlayerPrefs.GetInt("score", 0);
		currentlevel = PlayerPrefs.GetInt("currentlevel", 1);
		MOUSESPEED = PlayerPrefs.GetFloat("MOUSESPEED", 1f);
		
		AWARD1GOT = PlayerPrefs.GetInt("AWARD1GOT", 0);
		AWARD2GOT = PlayerPrefs.GetInt("AWARD2GOT", 0);
	}
	public void AWARD1()
	{
		AWARD1GOT = 1;
		PlayerPrefs.SetInt("AWARD1GOT", 1);
		// Saved at once so the award survives a crash or quit before the next save.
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
	public void RESETALLVARS()
	{
		print("ALL VARS DELETED");
		// Wipes every saved key, including muted, score, level, mouse speed and awards, not just
		// the counters reset below.
		PlayerPrefs.DeleteAll();
		livesused = 0;
		crystalsgot = 0;
		fusesgot = 0;
		totaltime = 0;
	}
	public void startGAME()
	{
		print("START CLICKED");
		setMOVE(true);
		CLOSEUI();
	}
	/// <summary>
	/// One switch for the timer, moving, looking and shooting so they are always paused and resumed
	/// together.
	/// </summary>
	public void setMOVE(bool torf)
	{
		timeron = torf;
		move = torf;
		look = torf;
		shoot = torf;
	}
	/// <summary>
	/// Each call adds one to UIopen and pauses the enemy; every SHOWUI needs a matching CLOSEUI or
	/// the cursor stays unlocked.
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
		ENEMYRESUME();
		UIopen--;
		// The cursor only locks again once the last open UI has closed.
		if(UIopen<=0)
		{
			Cursor.lockState = CursorLockMode.Locked;
			mouseactive=false;
		}
		// Clamped after the check so extra CLOSEUI calls cannot push the count below zero and
		// swallow a later SHOWUI.
		if(UIopen<0)
		{
			UIopen = 0;
		}
	}
	public void SHOWSCORE(int scoretoshow)
	{
		score = score+scoretoshow;
		// Kept so the score popup can read the amount just added, e.g. score 40 plus 10 leaves
		// score 50 and bonus 10.
		bonus = scoretoshow;
		Instantiate(Resources.Load("UI/SCORETEXT") as GameObject);
		PlayerPrefs.SetInt("score", score);
		PlayerPrefs.Save();
	}

	public void SHOWMESSAGE(int tmt, string messagetext)
	{
		TEXTMESSAGE = messagetext;
		// Read by the message UI, which is created next, so both values must be set before
		// Instantiate.
		TEXTMESSAGETIME = tmt;
		Instantiate(Resources.Load("UI/UItextmessage") as GameObject);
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
		// Holds PRESSING at 1 for only about a frame, so a single click triggers an Update check
		// like the generator switch only once.
		Invoke("LOOKNOTPRESSED",0.01f);
	}
	public void LOOKNOTPRESSED()
	{
		PRESSING=0;
	}
	public void HIDEHELP()
	{
		// The help texts stay on screen for five seconds after the intro closes.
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
	
	/// <summary>
	/// Throws if no object named OBJECTNAME exists in the scene.
	/// </summary>
	public void SETPLAYERTO(string OBJECTNAME)
	{
		AUDIO.playGASP();
		Vector3 temppos = new Vector3(0,0,0);
		PLAYER = GameObject.Find("PLAYER");
		TARGET = GameObject.Find(OBJECTNAME);
		print("SET PLAYER TO "+TARGET);
		temppos = TARGET.transform.position;
		PLAYER.transform.position = temppos;
	}
	public void SETBURNERTO(string OBJECTNAME)
	{
		Vector3 temppos = new Vector3(0,0,0);
		PLAYER = GameObject.Find("burner");
		TARGET = GameObject.Find(OBJECTNAME);
		print("SET BURNER TO "+TARGET);
		temppos = TARGET.transform.position;
		NavMeshAgent agent1 = PLAYER.GetComponent<NavMeshAgent>();
		// Warp is used instead of setting the position so the NavMeshAgent moves with the enemy
		// and does not pull it back.
		agent1.Warp(temppos);
	}
	public void RESETPLAYERANDBURNER()
	{
		// Adds the time used this attempt against a fixed 120 seconds, e.g. timeLEFT 45 adds 75 to
		// totaltime.
		totaltime = totaltime + (120-timeLEFT);
		print("ADD TIME AT RESET PLAYER & BURNER "+totaltime);
		// Cancels any pending RESETBURNER so it cannot fire after this reset.
		CancelInvoke("RESETBURNER");
		SETPLAYERTO("PLAYERSTART");

		setMOVE(true);
		SETBURNERTO("BURNERRESET");
	}
	/// <summary>
	/// Each door opens only while its locked flag is 1; clearing the flag first makes repeat calls
	/// do nothing. The door slides height units along z over one second.
	/// </summary>
	public void OPENDOOR(int ID, string OBJECTNAME, float height)
	{
		GameObject obj = GameObject.Find(OBJECTNAME);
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
		// Every object tagged "CLOSEUI" gets a CLOSEUI message, so each open UI runs its own close
		// logic.
		GameObject[] turnOffEnemies = GameObject.FindGameObjectsWithTag("CLOSEUI");
		for (var i = 0; i < turnOffEnemies.Length; i ++ )
		{
			turnOffEnemies[i].SendMessage("CLOSEUI");
		}
	}
	public void ENEMYSTOP()
	{
		// Does nothing when there is no "burner" in the scene.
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
	public void LINKTOWEB(string address)
	{
		Application.OpenURL(address);
	}
	public void CLICKZALVEVIO()
	{
		Application.OpenURL("http://www.zalvevio.com");
	}
	/// <summary>
	/// The first focus event only sets counter; from then on, regaining focus locks the cursor
	/// again when no UI is open.
	/// </summary>
	void OnApplicationFocus(bool focus)
    {
        //check we have started
        if(counter >=1 && currentlevel >=1)
        {
            print("BACK IN FOCUS");
            if(UIopen == 0)
            {
                Cursor.lockState = CursorLockMode.Locked;
                mouseactive=false;
            }
        }
        if(counter == 0)
        {
            counter = 1;
        }
    }

}
