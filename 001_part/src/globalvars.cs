/*
 * Holds shared game state on the ROOT object and offers helpers that other scripts call through
 * it. Start reads score, level, mouse speed, awards and every crystal and datapad flag from
 * PlayerPrefs. Main sets in-memory defaults and finds the arm, gun and multitool objects, which
 * the arm animation helpers need. Score, mute and integer saves write through to PlayerPrefs and
 * call Save at once. Hand and multitool actions change itemMODE and use timed Invoke calls by
 * method name to return the arm to its idle animation.
 */
using UnityEngine;

[System.Serializable]
public partial class globalvars : MonoBehaviour {
	
	public float versionnumber;
	public string linkurl;
	
	public bool TESTING;
	public int DEMO;
	
	/// <summary>
	/// Set from the PLAYER object by Start and Main when that object exists; SETMODE needs it to be
	/// set.
	/// </summary>
	public maincontroller MAINCONTROLLER;
	public int isTOUCHING;
	public GameObject HITOBJECT;
	public int TEXTMESSAGETIME;
	public float MOUSESPEED;
	public int gametime;
	public bool quitting;
	public int datapadclicked;
	public int terminalclicked;
	public int terminal1done;
	public int terminal2done;
	public int terminal3done;
	public int terminal4done;
	public int LOCK1DONE;
	public int VALVESDONE;
	public int flowclicked;
	public int FLOWSDONE;
	public int flow1done;
	public int flow2done;
	public int flow3done;
	public int flow4done;
	/// <summary>
	/// 0 means no UI is open; only then does regaining focus relock the cursor.
	/// </summary>
	public int UIopen;
	public int gameover;
	public int gameactive;
	public int score;
	public int bonus;
	public bool carryingsomething;
	public int muted;
	public int timeinsecs;
	public int totalsecsfromtimer;
	
	/// <summary>
	/// Read from its own PlayerPrefs key; nothing here computes it from the per-item flags below.
	/// </summary>
	public int datapadsgot;
	public int datapad1got;
	public int datapad2got;
	public int datapad3got;
	public int datapad4got;
	public int datapad5got;
	public int datapad6got;
	public int datapad7got;
	public int datapad8got;
	public int datapad9got;
	public int datapad10got;
	public int datapad11got;
	public int datapad12got;
	public int datapad13got;
	public int datapad14got;
	public int datapad15got;
	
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
	public int crystal11got;
	public int crystal12got;
	public int crystal13got;
	public int crystal14got;
	public int crystal15got;
	public int crystal16got;
	public int crystal17got;
	public int crystal18got;
	public int crystal19got;
	public int crystal20got;
	public int crystal21got;
	public int crystal22got;
	public int crystal23got;
	public int crystal24got;
	public int crystal25got;
	public int crystal26got;
	public int crystal27got;
	public int crystal28got;
	public int crystal29got;
	public int crystal30got;
	public int crystal31got;
	public int crystal32got;
	public int crystal33got;
	public int crystal34got;
	public int crystal35got;
	
	/// <summary>
	/// Starts at 0; the first OnApplicationFocus call raises it to 1, and the cursor relock only
	/// runs once it is at least 1.
	/// </summary>
	public int counter;
	
	
	
	public GameObject levelintro;
	/// <summary>
	/// ARM, gun1 and multitool are found by object name in Main, and the animation methods use them
	/// directly.
	/// </summary>
	public GameObject ARM;
	public GameObject gun1;
	public GameObject multitool;
	public GameObject PLAYER;
	public GameObject TARGET;



	public globalvars ()
	{
		// Unity fills serialized public fields after construction, so a value saved on the
		// component replaces this one.
		versionnumber = 0.9f;
	}
	
	/// <summary>
	/// Passes the item mode on to the player's controller, so MAINCONTROLLER must already be set by
	/// Start or Main.
	/// </summary>
	public virtual void SETMODE (int num)
	{
        		
		MAINCONTROLLER.SETITEMMODE(num);

	}
	
	
	/// <summary>
	/// For example, with counter 1, currentlevel 2 and UIopen 0, regaining focus locks the cursor
	/// and sets mouseactive to false. With UIopen 1, the cursor is left as it is.
	/// </summary>
	public virtual void OnApplicationFocus (bool focus) {


		if (focus && counter >= 1 && currentlevel >= 1)
		{
			print("BACK IN FOCUS");
			if (UIopen == 0)
			{
				Cursor.lockState = CursorLockMode.Locked;
				mouseactive = false;
			}
		}
		
		// The first call, whatever its focus value, only sets counter to 1 and does nothing else.
		if (counter == 0)
		counter = 1;



	}
	


	public virtual void Start () 
	{
		// A ROOT object with an audiomanager is required here; PLAYER is optional, and
		// MAINCONTROLLER keeps its old value when PLAYER is absent.
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		if(GameObject.Find("PLAYER")!= null)
		{
			MAINCONTROLLER = GameObject.Find("PLAYER").GetComponent<maincontroller>();
		}
		// A missing key falls back to its default: mute off, score 0, level 1, mouse speed 1.
		muted = PlayerPrefs.GetInt("muted", 0);
		score = PlayerPrefs.GetInt("score", 0);
		currentlevel = PlayerPrefs.GetInt("currentlevel", 1);
		MOUSESPEED = PlayerPrefs.GetFloat("MOUSESPEED", 1);
		
		AWARD1GOT = PlayerPrefs.GetInt("AWARD1GOT", 0);
		AWARD2GOT = PlayerPrefs.GetInt("AWARD2GOT", 0);
		
		// Each key's text equals its field name, so SAVEINT calls for these flags must use the
		// same spelling to be read back here.
		crystalsgot = PlayerPrefs.GetInt("crystalsgot", 0);
		crystal1got = PlayerPrefs.GetInt("crystal1got", 0);
		crystal2got = PlayerPrefs.GetInt("crystal2got", 0);
		crystal3got = PlayerPrefs.GetInt("crystal3got", 0);
		crystal4got = PlayerPrefs.GetInt("crystal4got", 0);
		crystal5got = PlayerPrefs.GetInt("crystal5got", 0);
		crystal6got = PlayerPrefs.GetInt("crystal6got", 0);
		crystal7got = PlayerPrefs.GetInt("crystal7got", 0);
		crystal8got = PlayerPrefs.GetInt("crystal8got", 0);
		crystal9got = PlayerPrefs.GetInt("crystal9got", 0);
		crystal10got = PlayerPrefs.GetInt("crystal10got", 0);
		crystal11got = PlayerPrefs.GetInt("crystal11got", 0);
		crystal12got = PlayerPrefs.GetInt("crystal12got", 0);
		crystal13got = PlayerPrefs.GetInt("crystal13got", 0);
		crystal14got = PlayerPrefs.GetInt("crystal14got", 0);
		crystal15got = PlayerPrefs.GetInt("crystal15got", 0);
		crystal16got = PlayerPrefs.GetInt("crystal16got", 0);
		crystal17got = PlayerPrefs.GetInt("crystal17got", 0);
		crystal18got = PlayerPrefs.GetInt("crystal18got", 0);
		crystal19got = PlayerPrefs.GetInt("crystal19got", 0);
		crystal20got = PlayerPrefs.GetInt("crystal20got", 0);
		crystal21got = PlayerPrefs.GetInt("crystal21got", 0);
		crystal22got = PlayerPrefs.GetInt("crystal22got", 0);
		crystal23got = PlayerPrefs.GetInt("crystal23got", 0);
		crystal24got = PlayerPrefs.GetInt("crystal24got", 0);
		crystal25got = PlayerPrefs.GetInt("crystal25got", 0);
		crystal26got = PlayerPrefs.GetInt("crystal26got", 0);
		crystal27got = PlayerPrefs.GetInt("crystal27got", 0);
		crystal28got = PlayerPrefs.GetInt("crystal28got", 0);
		crystal29got = PlayerPrefs.GetInt("crystal29got", 0);
		crystal30got = PlayerPrefs.GetInt("crystal30got", 0);
		crystal31got = PlayerPrefs.GetInt("crystal31got", 0);
		crystal32got = PlayerPrefs.GetInt("crystal32got", 0);
		crystal33got = PlayerPrefs.GetInt("crystal33got", 0);
		crystal34got = PlayerPrefs.GetInt("crystal34got", 0);
		crystal35got = PlayerPrefs.GetInt("crystal35got", 0);
		
		print("CRYSTALSGOT = "+ crystalsgot);
		
		
		
		

		datapadsgot = PlayerPrefs.GetInt("datapadsgot", 0);
		datapad1got = PlayerPrefs.GetInt("datapad1got", 0);
		datapad2got = PlayerPrefs.GetInt("datapad2got", 0);
		datapad3got = PlayerPrefs.GetInt("datapad3got", 0);
		datapad4got = PlayerPrefs.GetInt("datapad4got", 0);
		datapad5got = PlayerPrefs.GetInt("datapad5got", 0);
		datapad6got = PlayerPrefs.GetInt("datapad6got", 0);
		datapad7got = PlayerPrefs.GetInt("datapad7got", 0);
		datapad8got = PlayerPrefs.GetInt("datapad8got", 0);
		datapad9got = PlayerPrefs.GetInt("datapad9got", 0);
		datapad10got = PlayerPrefs.GetInt("datapad10got", 0);
		datapad11got = PlayerPrefs.GetInt("datapad11got", 0);
		datapad12got = PlayerPrefs.GetInt("datapad12got", 0);
		datapad13got = PlayerPrefs.GetInt("datapad13got", 0);
		datapad14got = PlayerPrefs.GetInt("datapad14got", 0);
		datapad15got = PlayerPrefs.GetInt("datapad15got", 0);
		
		

	
		
	}
	
	
	
	/// <summary>
	/// Removes only the score and level keys. The in-memory score and currentlevel stay as they are
	/// until Start runs again, which then reads 0 and 1.
	/// </summary>
	public virtual void RESETVARS ()
	{
		print("VARS DELETED");
		PlayerPrefs.DeleteKey("score");
		PlayerPrefs.DeleteKey("currentlevel");
		
	}
	
	/// <summary>
	/// Wipes every key and zeroes several counters, then calls Start. Start reloads every saved
	/// field from its default: score 0, level 1, mute 0, mouse speed 1, and all crystal and datapad
	/// flags 0.
	/// </summary>
	public virtual void RESETALLVARS ()
	{
		print("ALL VARS DELETED");
		PlayerPrefs.DeleteAll();
		livesused = 0;
		crystalsgot = 0;
		fusesgot = 0;
		totaltime = 0;
		Start();
		
	}	

	
	
	/// <summary>
	/// Returns 0 for a key that was never saved, because no default is passed.
	/// </summary>
	public virtual int LOADINT (string name)
	{
		int val = PlayerPrefs.GetInt(name);
		
		if (DEBUGON == 1)
		print("INT " + name + " LOADED = " +  val);
		return val;
	}
	

	
	/// <summary>
	/// Calls PlayerPrefs.Save after each write, so the value reaches storage right away instead of
	/// waiting for the application to quit.
	/// </summary>
	public virtual void SAVEINT (string name, int value)
	{
		PlayerPrefs.SetInt(name, value);
		PlayerPrefs.Save();
		if (DEBUGON == 1)
		print("INT SAVED = " + name + " = " +  value);
	}
	
	
	
	/// <summary>
	/// Updates the field and the stored key together, so Start restores the same mute state after a
	/// restart.
	/// </summary>
	public virtual void saveMUTED (int val)
	{
		muted = val;
		PlayerPrefs.SetInt("muted", val);
		PlayerPrefs.Save();
	}
	

	public virtual void CLICKZALVEVIO ()
	{
		Application.OpenURL("http://www.zalvevio.com");
	}
	
	public virtual void startGAME ()
	{
		print("START CLICKED");
		setMOVE(true);
		CLOSEUI();
	

	}
	
	


	/// <summary>
	/// Switches the four control flags as one, so movement cannot be enabled without look, shoot
	/// and the timer.
	/// </summary>
	public virtual void setMOVE (bool torf)
	{
		timeron = torf;
		move = torf;
		look = torf;
		shoot = torf;
	   
	}
	
	
	
	
	
	/// <summary>
	/// Adds to the running total, keeps only the latest increment in bonus, then spawns the popup
	/// and saves. For example, with score 100, SHOWSCORE(25) gives score 125 and bonus 25.
	/// </summary>
	public virtual void SHOWSCORE (int scoretoshow)
	{
		score += scoretoshow;
		bonus = scoretoshow;
		
		Instantiate(Resources.Load("UI/SCORETEXT") as GameObject);
		PlayerPrefs.SetInt("score", score);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// The text and its time are stored in fields before the prefab is spawned; nothing is passed
	/// to the new instance directly.
	/// </summary>
	public virtual void SHOWMESSAGE(int tmt, string messagetext)
	{
		TEXTMESSAGE = messagetext;
		TEXTMESSAGETIME = tmt;
		Instantiate(Resources.Load("UI/UItextmessage") as GameObject);
	}
	
	
	
	/// <summary>
	/// Does nothing unless itemMODE is 1. The Invoke string must match RESETTOIDLE exactly, or the
	/// return to idle never runs.
	/// </summary>
	public virtual void TAKEOBJECT ()
	{
	
		
		if (itemMODE == 1)
		{
			print("ANIMATION TAKE OBJECT");
			ARM.GetComponent<Animation>().Play("armtakeobject");
			Invoke("RESETTOIDLE", 0.5f);
		}
		
	}
	
	public virtual void RESETTOIDLE ()
	{
		// Forces hand mode 1 again, whatever it became during the half second, then blends the arm
		// to the hand idle.
		itemMODE = 1;
		print("RESET AFTER TAKE OBJECT");
		
		ARM.GetComponent<Animation>().CrossFade("armhandidle");
	}
	
	
	
	
	
	
	/// <summary>
	/// Works like TAKEOBJECT but for mode 3: after 0.5 s, RESETTOIDLEMULTITOOL restores mode 3 and
	/// the multitool idle.
	/// </summary>
	public virtual void USEMULTITOOL ()
	{
	
		
		if (itemMODE == 3)
		{
			print("ANIMATION USE MULTITOOL");
			ARM.GetComponent<Animation>().Play("armmultitooluse");
			Invoke("RESETTOIDLEMULTITOOL", 0.5f);
		}
		
	}
	
	public virtual void RESETTOIDLEMULTITOOL ()
	{
		itemMODE = 3;
		print("RESET AFTER USE MULTI TOOL");
		
		ARM.GetComponent<Animation>().CrossFade("armmultitoolidle");
	}
	
	/// <summary>
	/// Leaves the multitool: returns to mode 1, hides the multitool object and blends the arm to
	/// the hand idle.
	/// </summary>
	public virtual void RESETTOIDLEAFTERMULTITOOL ()
	{
		itemMODE = 1;
		print("RESET AFTER USE MULTI TOOL");
		multitool.SetActive(false);
		
		ARM.GetComponent<Animation>().CrossFade("armhandidle");
	}
	
	
	
	public virtual void LEVITATE ()
	{
		ARM.GetComponent<Animation>().CrossFade("armlevitate");
		itemMODE = 1;
		gun1.SetActive(false);
	}
	
	
	
	
	/// <summary>
	/// Plays the gasp sound, then looks up both objects by name and copies the target's local
	/// position and rotation onto PLAYER. Because local values are copied, the two line up in world
	/// space only when they share a parent transform.
	/// </summary>
	public virtual void SETPLAYERTO (string OBJECTNAME)
	{
		AUDIO.playGASP();
		PLAYER = GameObject.Find("PLAYER");
		TARGET = GameObject.Find(OBJECTNAME);
		
		print("SET PLAYER TO " + TARGET);
		
		// Each axis is written back before the next one is read, so after three steps x, y and z
		// all equal the target's.
		Vector3 vecx = PLAYER.transform.localPosition;
		vecx.x = TARGET.transform.localPosition.x;
		PLAYER.transform.localPosition = vecx;
		
		Vector3 vecy = PLAYER.transform.localPosition;
		vecy.y = TARGET.transform.localPosition.y;
		PLAYER.transform.localPosition = vecy;
		
		Vector3 vecz = PLAYER.transform.localPosition;
		vecz.z = TARGET.transform.localPosition.z;
		PLAYER.transform.localPosition = vecz;
		
		// Quaternion x, y, z and w are carried into one value, assigned last, so the
		// player takes the target's rotation exactly.
		Quaternion vecrotx = PLAYER.transform.localRotation;
		vecrotx.x = TARGET.transform.localRotation.x;
		PLAYER.transform.localRotation = vecrotx;
		
		Quaternion vecroty = vecrotx;
		vecroty.y = TARGET.transform.localRotation.y;
		PLAYER.transform.localRotation = vecroty;
		
		Quaternion vecrotz = vecroty;
		vecrotz.z = TARGET.transform.localRotation.z;
		vecrotz.w = TARGET.transform.localRotation.w;
		PLAYER.transform.localRotation = vecrotz;
	}
	
	
	public virtual void LINKTOWEB (string address)
	{
		Application.OpenURL(address);
	
	}
	
	


/// <summary>
/// Sets in-memory defaults: DEBUGON 1 turns on LOADINT and SAVEINT logging, gametime is 30, and all
/// controls are enabled. Every puzzle, crystal and datapad field is set to 0, and PlayerPrefs is
/// left untouched.
/// </summary>
public virtual void Main () {

	
	AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();

	


	linkurl = "http://www.zalvevio.com";



	TESTING = true;
	DEBUGON = 1;
	GOOGLE = 1;
	DEMO = 0;
	
	
	CAMPOSITION = 1;
	CAMNAME = "start";
	
	// MAINCONTROLLER is replaced only when a PLAYER object exists.
	if (GameObject.Find("PLAYER") != null)
	MAINCONTROLLER = GameObject.Find("PLAYER").GetComponent<maincontroller>();
	
	STARTPOS = 1;
	itemMODE = 1;
	isTOUCHING = 0;
	DESC = "";
	toolow = -50;
	move = true;
	look = true;
	shoot = true;
	timeron = true;
	gametime = 30;
	quitting = false;
	terminal1done = 0;
	terminal2done = 0;
	terminal3done = 0;
	terminal4done = 0;
	LOCK1DONE = 0;
	DOOR1LOCKED = 1;
	VALVESDONE = 0;
	FLOWSDONE = 0;
	flow1done = 0;
	flow2done = 0;
	flow3done = 0;
	flow4done = 0;
	mouseactive = true;
	UIopen = 0;
	gameover = 0;
	gameactive = 1;
	score = 0;
	bonus = 0;
	carryingsomething = false;
	carriedname = "";
	
	
	
	 datapadsgot = 0;
	 datapad1got = 0;
	 datapad2got = 0;
	 datapad3got = 0;
	 datapad4got = 0;
	 datapad5got = 0;
	 datapad6got = 0;
	 datapad7got = 0;
	 datapad8got = 0;
	 datapad9got = 0;
	 datapad10got = 0;
	 datapad11got = 0;
	 datapad12got = 0;
	 datapad13got = 0;
	 datapad14got = 0;
	 datapad15got = 0;
	
	
	
	 crystalsgot = 0;
	 crystal1got = 0;
	 crystal2got = 0;
	 crystal3got = 0;
	 crystal4got = 0;
	 crystal5got = 0;
	 crystal6got = 0;
	 crystal7got = 0;
	 crystal8got = 0;
	 crystal9got = 0;
	 crystal10got = 0;
	 crystal11got = 0;
	 crystal12got = 0;
	 crystal13got = 0;
	 crystal14got = 0;
	 crystal15got = 0;
	 crystal16got = 0;
	 crystal17got = 0;
	 crystal18got = 0;
	 crystal19got = 0;
	 crystal20got = 0;
	 crystal21got = 0;
	 crystal22got = 0;
	 crystal23got = 0;
	 crystal24got = 0;
	 crystal25got = 0;
	 crystal26got = 0;
	 crystal27got = 0;
	 crystal28got = 0;
	 crystal29got = 0;
	 crystal30got = 0;
	 crystal31got = 0;
	 crystal32got = 0;
	 crystal33got = 0;
	 crystal34got = 0;
	 crystal35got = 0;
	
	
	
	// These lookups supply the references that TAKEOBJECT, USEMULTITOOL, LEVITATE and the reset
	// methods depend on.
	ARM = GameObject.Find("armANIM");
	gun1 = GameObject.Find("gun1");
	multitool = GameObject.Find("multitool");


}

}
