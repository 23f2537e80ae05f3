using System;
using UnityEngine;

[Serializable]
public class aimatmouse : MonoBehaviour
{
	public globalvars ROOT;

	Ray ray;

	RaycastHit hit;

	/// <summary>
	/// Casts the ray from the main camera through the mouse each frame; the collider it hits is
	/// what the player looks at, and nothing hit clears both.
	/// </summary>
	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
			ROOT.LOOKINGAT = hit.collider.name;
			ROOT.HITOBJECT = hit.collider.gameObject;
		}
		else
		{
			ROOT.LOOKINGAT = string.Empty;
			ROOT.HITOBJECT = null;
		}
	}

	public virtual void Main()
	{
		ROOT = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
	}
}

[Serializable]
public class armtouching : MonoBehaviour
{
	public globalvars global;

	/// <summary>
	/// Any collision sets the shared touching flag, whatever object was hit.
	/// </summary>
	public virtual void OnCollisionEnter(Collision col)
	{
		global.isTOUCHING = 1;
		print("touching = " + col.gameObject.name);
	}

	public virtual void OnCollisionExit()
	{
		// One exit clears the flag even if other contacts remain, so with overlapping touches it
		// can read 0 while touching.
		global.isTOUCHING = 0;
		print("touch STOPPED");
	}

	public virtual void Main()
	{
		// The globalvars component is looked up on the object named ROOT. The collision handlers
		// need this reference first.
		global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
	}
}

[Serializable]
public partial class audiomanager : MonoBehaviour
{
	public AudioSource SFXCHANNEL;

	public AudioClip random20;

	public AudioClip AMB1;

	public AudioClip AMB2;

	public AudioClip WEIRD1;

	public AudioClip POS1;

	public AudioClip POS2;

	public AudioClip NEG1;

	public AudioClip NEG2;

	public AudioClip CLICK1;

	public AudioClip VALVE2;

	public AudioClip VALVEDONE2;

	public AudioClip POP;

	public AudioClip BEEPSHORT;

	public AudioClip BEEPSHORTDEEP;

	public AudioClip OPENSHORT;

	public AudioClip SHUTDOWN;

	public AudioClip LIFT4;

	public AudioClip DATABEEP;

	public AudioClip DATABEEPCLOSE;

	public AudioClip CRYSTAL;

	public AudioClip TYPING;

	public AudioClip MULTITOOL;

	public AudioClip SPIN1;

	public AudioClip DOOROPEN1;

	public AudioClip randomLAZER1;

	public AudioClip randomLAZER2;

	public AudioClip randomLAZER3;

	public AudioClip randomLAZER4;

	public AudioClip randomLAZERHIT1;

	public AudioClip randomLAZERHIT2;

	public AudioClip randomLAZERHIT3;

	public AudioClip randomLAZERHIT4;

	public AudioClip randomLAZERHIT5;

	public virtual void PLAY20()
	{
		// PlayOneShot lets clips overlap on the one source instead of cutting each other off.
		SFXCHANNEL.PlayOneShot(random20);
	}

	public virtual void playAMBIENCE1()
	{
		SFXCHANNEL.PlayOneShot(AMB1);
	}

	public virtual void playAMBIENCE2()
	{
		SFXCHANNEL.PlayOneShot(AMB2);
	}

	public virtual void playWEIRD()
	{
		SFXCHANNEL.PlayOneShot(WEIRD1);
	}

	public virtual void playPOS()
	{
		SFXCHANNEL.PlayOneShot(POS1);
	}

	public virtual void playPOS2()
	{
		SFXCHANNEL.PlayOneShot(POS2);
	}

	public virtual void playNEG()
	{
		SFXCHANNEL.PlayOneShot(NEG1);
	}

	public virtual void playNEG2()
	{
		SFXCHANNEL.PlayOneShot(NEG2);
	}

	public virtual void playCLICK1()
	{
		SFXCHANNEL.PlayOneShot(CLICK1);
	}

	public virtual void playVALVE2()
	{
		SFXCHANNEL.PlayOneShot(VALVE2);
	}

	public virtual void playVALVEDONE2()
	{
		SFXCHANNEL.PlayOneShot(VALVEDONE2);
	}

	public virtual void playPOP()
	{
		SFXCHANNEL.PlayOneShot(POP);
	}

	public virtual void playBEEPSHORT()
	{
		SFXCHANNEL.PlayOneShot(BEEPSHORT);
	}

	public virtual void playBEEPSHORTDEEP()
	{
		SFXCHANNEL.PlayOneShot(BEEPSHORTDEEP);
	}

	public virtual void playOPENSHORT()
	{
		SFXCHANNEL.PlayOneShot(OPENSHORT);
	}

	public virtual void playSHUTDOWN()
	{
		SFXCHANNEL.PlayOneShot(SHUTDOWN);
	}

	public virtual void playLIFT4()
	{
		SFXCHANNEL.PlayOneShot(LIFT4);
	}

	public virtual void playDATABEEP()
	{
		SFXCHANNEL.PlayOneShot(DATABEEP);
	}

	public virtual void playDATABEEPCLOSE()
	{
		SFXCHANNEL.PlayOneShot(DATABEEPCLOSE);
	}

	public virtual void playCRYSTAL()
	{
		SFXCHANNEL.PlayOneShot(CRYSTAL);
	}

	public virtual void playTYPE()
	{
		SFXCHANNEL.PlayOneShot(TYPING);
	}

	public virtual void playMULTITOOL()
	{
		SFXCHANNEL.PlayOneShot(MULTITOOL);
	}

	public virtual void playSPIN1()
	{
		SFXCHANNEL.PlayOneShot(SPIN1);
	}

	public virtual void playDOOROPEN1()
	{
		SFXCHANNEL.PlayOneShot(DOOROPEN1);
	}

	public virtual void playLAZER1()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER1);
	}

	public virtual void playLAZER2()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER2);
	}

	public virtual void playLAZER3()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER3);
	}

	public virtual void playLAZER4()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER4);
	}

	public virtual void PLAYRANDOMLAZER()
	{
		// Random.Range on ints excludes the upper bound, so with randomLAZERMAX at 5 the choice is
		// 1 to 4, one per lazer clip. Raising the max past 5 yields numbers no branch handles, and
		// nothing plays for them.
		randomLAZERCHOICE = UnityEngine.Random.Range(1, randomLAZERMAX);
		if (randomLAZERCHOICE == 1)
		{
			playLAZER1();
		}
		else if (randomLAZERCHOICE == 2)
		{
			playLAZER2();
		}
		else if (randomLAZERCHOICE == 3)
		{
			playLAZER3();
		}
		else if (randomLAZERCHOICE == 4)
		{
			playLAZER4();
		}
	}

	public virtual void playLAZERHIT1()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT1);
	}

	public virtual void playLAZERHIT2()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT2);
	}

	public virtual void playLAZERHIT3()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT3);
	}

	public virtual void playLAZERHIT4()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT4);
	}

	public virtual void playLAZERHIT5()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT5);
	}

	public virtual void PLAYRANDOMLAZERHIT()
	{
		// With randomLAZERHITMAX at 6 the choice runs 1 to 5, because the int upper bound is
		// excluded. It must stay one above the count of hit clips for every clip to be reachable.
		randomLAZERHITCHOICE = UnityEngine.Random.Range(1, randomLAZERHITMAX);
		print("LAZERHIT CHOICE = " + randomLAZERHITCHOICE);
		if (randomLAZERHITCHOICE == 1)
		{
			playLAZERHIT1();
		}
		else if (randomLAZERHITCHOICE == 2)
		{
			playLAZERHIT2();
		}
		else if (randomLAZERHITCHOICE == 3)
		{
			playLAZERHIT3();
		}
		else if (randomLAZERHITCHOICE == 4)
		{
			playLAZERHIT4();
		}
		else if (randomLAZERHITCHOICE == 5)
		{
			playLAZERHIT5();
		}
	}

	public virtual void Main()
	{
		// Resources.Load paths are relative to a Resources folder. A missing asset gives a null
		// clip rather than an error here.
		AMB1 = Resources.Load("AMBIENT/ambient1") as AudioClip;
		AMB2 = Resources.Load("AMBIENT/ambient2") as AudioClip;
		WEIRD1 = Resources.Load("SFX/SFX-weirdmoment") as AudioClip;
		POS1 = Resources.Load("SFX/SFX-eventpositive") as AudioClip;
		POS2 = Resources.Load("SFX/SFX-eventpositive2") as AudioClip;
		NEG1 = Resources.Load("SFX/SFX-eventnegative") as AudioClip;
		NEG2 = Resources.Load("SFX/SFX-eventnegative2") as AudioClip;
		CLICK1 = Resources.Load("SFX/SFX-click1") as AudioClip;
		VALVE2 = Resources.Load("SFX/SFX-valveopen2") as AudioClip;
		VALVEDONE2 = Resources.Load("SFX/SFX-valvedone2") as AudioClip;
		POP = Resources.Load("SFX/SFX-pop") as AudioClip;
		BEEPSHORT = Resources.Load("SFX/SFX-beepshort") as AudioClip;
		BEEPSHORTDEEP = Resources.Load("SFX/SFX-beepshortdeep") as AudioClip;
		OPENSHORT = Resources.Load("SFX/SFX-openSHORT") as AudioClip;
		SHUTDOWN = Resources.Load("SFX/SFX-shutdown") as AudioClip;
		LIFT4 = Resources.Load("SFX/SFX-lift4") as AudioClip;
		DATABEEP = Resources.Load("SFX/SFX-datapadbeep") as AudioClip;
		DATABEEPCLOSE = Resources.Load("SFX/SFX-datapadbeepclose") as AudioClip;
		CRYSTAL = Resources.Load("SFX/SFX-crystalcollect") as AudioClip;
		TYPING = Resources.Load("SFX/SFX-typing") as AudioClip;
		MULTITOOL = Resources.Load("SFX/SFX-multitool") as AudioClip;
		SPIN1 = Resources.Load("SFX/spin1") as AudioClip;
		DOOROPEN1 = Resources.Load("SFX/SFX-dooropen1") as AudioClip;
		// This is one above the number of lazer clips because Random.Range excludes its int
		// maximum.
		randomLAZERMAX = 5;
		randomLAZERCHOICE = 1;
		randomLAZER1 = Resources.Load("SFX/lazer1") as AudioClip;
		randomLAZER2 = Resources.Load("SFX/lazer2") as AudioClip;
		randomLAZER3 = Resources.Load("SFX/lazer3") as AudioClip;
		randomLAZER4 = Resources.Load("SFX/lazer4") as AudioClip;
		// This is one above the five hit clips for the same exclusive-maximum reason.
		randomLAZERHITMAX = 6;
		randomLAZERHITCHOICE = 1;
		randomLAZERHIT1 = Resources.Load("SFX/LAZERHIT1") as AudioClip;
		randomLAZERHIT2 = Resources.Load("SFX/LAZERHIT2") as AudioClip;
		randomLAZERHIT3 = Resources.Load("SFX/LAZERHIT3") as AudioClip;
		randomLAZERHIT4 = Resources.Load("SFX/LAZERHIT4") as AudioClip;
		randomLAZERHIT5 = Resources.Load("SFX/LAZERHIT5") as AudioClip;
	}
}

[Serializable]
public class blackpixelcollect : MonoBehaviour
{
	public virtual void Main()
	{
	}
}

[Serializable]
public class cameramovetools : MonoBehaviour
{
	public globalvars global;

	public GameObject cameraObject;

	public GameObject cameraObjecttarget;

	public Vector3 cameratargetvector3;

	public Vector3 cameratargetrotation;

	public Vector3 cameraPREVIOUStargetvector3;

	public Vector3 cameraPREVIOUStargetrotation;

	public int previousCAMPOS;

	public Vector3 cameralookPREVIOUStargetrotation;

	public Vector3 cameralooktargetrotation;

	public GameObject cameralookObjecttarget;

	public float cameratargetrotationX;

	public float cameratargetrotationZ;

	public float cammovespeed;

	public float camrotspeed;

	public bool overActive;

	public bool cameramoving;

	public string easingtype;

	public cameramovetools()
	{
		// This is the default easing, and Cameramovecomplete resets to it after each move.
		easingtype = "easeInOutQuad";
	}

	public virtual void MovetoCLOSEUP(GameObject targetname, float timetomove)
	{
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		print("MOVE 2 MOVING = " + cameramoving);
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		// The target must have a direct child named CAMCLOSE, whose pose becomes the camera goal.
		cameraObjecttarget = targetname.transform.Find("CAMCLOSE").gameObject;
		global.CAMNAME = cameraObjecttarget.name;
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		// Only the MoveTo tween carries the completion callback, which runs on this object. The
		// RotateTo uses the same time and easing so both end together.
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype));
	}

	public virtual void Movetotarget(string targetname, float timetomove)
	{
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameraObjecttarget = GameObject.Find(targetname);
		global.CAMNAME = cameraObjecttarget.name;
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype));
	}

	public virtual void Movetotargetonly(string targetname, float timetomove)
	{
		overActive = false;
		cameramoving = true;
		cameraObjecttarget = GameObject.Find(targetname);
		global.CAMNAME = cameraObjecttarget.name;
		cameratargetvector3 = cameraObjecttarget.transform.position;
		// Only pitch and roll are zeroed, and yaw keeps its current value. The previous pose and
		// position number are not stored, so Movetoprevious returns to older ones.
		cameratargetrotationX = 0;
		cameratargetrotationZ = 0;
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		// Passing only x and z leaves the y rotation alone.
		iTween.RotateTo(cameraObject, iTween.Hash("x", 0, "z", 0, "time", timetomove, "easetype", easingtype));
	}

	public virtual void Movetotargetdelayed(string targetname, float timetomove, float delaytime)
	{
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameraObjecttarget = GameObject.Find(targetname);
		global.CAMNAME = cameraObjecttarget.name;
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "delay", delaytime, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "delay", delaytime, "easetype", easingtype));
	}

	public virtual void Rotatevector3(float rx, float ry, float rz, float rtimetorotate)
	{
		overActive = false;
		cameramoving = true;
		// Only rotation changes here, and the previous pose and position number are not stored.
		iTween.RotateTo(cameraObject, iTween.Hash("x", rx, "y", ry, "z", rz, "time", rtimetorotate, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void Movetoprevious(float timetomovep)
	{
		overActive = false;
		cameramoving = true;
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameraPREVIOUStargetvector3, "time", timetomovep, "easetype", easingtype, "oncomplete", "Cameramovepreviouscomplete", "oncompletetarget", gameObject));
		// The 0.01 second delay starts the rotation one short step after the move begins, with the
		// same duration.
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameraPREVIOUStargetrotation, "time", timetomovep, "delay", 0.01f, "easetype", easingtype));
	}

	public virtual void Cameramovecomplete()
	{
		overActive = true;
		cameramoving = false;
		print("CAMERA MOVING = " + cameramoving);
		// The easing goes back to the default after each move, so a one-off easing set before a
		// move lasts for that move only.
		easingtype = "easeInOutQuad";
		print("CAM POS = " + global.CAMPOSITION);
	}

	public virtual void Cameramovepreviouscomplete()
	{
		// The tween's end values are written back exactly, so the camera sits on the stored pose
		// even if easing left it slightly off.
		cameraObject.transform.position = cameraPREVIOUStargetvector3;
		cameraObject.transform.eulerAngles = cameraPREVIOUStargetrotation;
		overActive = true;
		cameramoving = false;
		print("CAMERA MOVING = " + cameramoving);
		easingtype = "easeInOutQuad";
		// This restores the position number captured when the last outward move started, which
		// undoes the value set by the multi-camera helpers.
		global.CAMPOSITION = previousCAMPOS;
		print("CURRENT CAM POS = " + global.CAMPOSITION);
	}

	public virtual void Lookattarget(string ltargetname, float ltimetomove)
	{
		overActive = false;
		cameramoving = true;
		cameralookPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameralookObjecttarget = GameObject.Find(ltargetname);
		cameralooktargetrotation = cameralookObjecttarget.transform.position;
		iTween.LookTo(cameraObject, iTween.Hash("looktarget", cameralooktargetrotation, "time", ltimetomove, "easetype", easingtype));
		// This waits twice the look time, so the view holds on the target for one look duration
		// before turning back. Only this second tween fires the completion callback.
		iTween.RotateTo(cameraObject, iTween.Hash("delay", ltimetomove * 2, "rotation", cameralookPREVIOUStargetrotation, "time", ltimetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void Lookinandout(float distancetomove, float timetomove)
	{
		overActive = false;
		cameramoving = true;
		iTween.MoveBy(cameraObject, iTween.Hash("z", distancetomove, "time", timetomove, "easetype", easingtype, "islocal", true));
		// The return leg is delayed by one move time so it starts after the outward leg ends. Both
		// legs use the same local z distance, so the camera ends where it began.
		iTween.MoveBy(cameraObject, iTween.Hash("z", -distancetomove, "time", timetomove, "easetype", easingtype, "delay", timetomove, "islocal", true, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void cameraFadein(float fadeintoamount, float fadeintime)
	{
		// CameraFadeAdd is called on every fade so the fade overlay is present before the fade
		// starts.
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom(fadeintoamount, fadeintime);
	}

	public virtual void cameraFadeout(float fadeouttoamount, float fadeouttime)
	{
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(fadeouttoamount, fadeouttime);
	}

	public virtual void movevia2cameras(string camera1name, float movetime1, string camera2name, float movetime2, float delayamount, int finalcamerapos)
	{
		// Both tweens start in the same frame. The second is held back by delayamount, which
		// should be at least movetime1 for the first leg to finish before the second begins.
		Movetotarget(camera1name, movetime1);
		// The delayed call overwrites the stored previous pose with the camera's pose at call
		// time, not the first camera's pose.
		Movetotargetdelayed(camera2name, movetime2, delayamount);
		// CAMPOSITION is set at once, before any tween finishes, while previousCAMPOS keeps the
		// value read at the start of the first move.
		global.CAMPOSITION = finalcamerapos;
	}

	public virtual void movevia3cameras(string camera1name, float movetime1, string camera2name, float movetime2, float delayamount2, string camera3name, float movetime3, float delayamount3, int finalcamerapos)
	{
		Movetotarget(camera1name, movetime1);
		Movetotargetdelayed(camera2name, movetime2, delayamount2);
		// Delays are all measured from this call, so delayamount3 must cover the first two legs
		// for them to run in sequence.
		Movetotargetdelayed(camera3name, movetime3, delayamount3);
		global.CAMPOSITION = finalcamerapos;
	}

	public virtual void Camerashake(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime)
	{
		cameramoving = true;
		// The shake is local to the camera, and only its own completion handler clears the moving
		// flag.
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true, "oncomplete", "Camerashakecomplete", "oncompletetarget", gameObject));
	}

	public virtual void Camerashakecomplete()
	{
		cameramoving = false;
	}

	public virtual void CamerashakeNOMOVE(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime)
	{
		// Unlike Camerashake, this leaves cameramoving alone and has no completion callback.
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true));
	}

	public virtual void FOVIN2OUT(float zoomin, float zoomout, float time)
	{
		cameramoving = true;
		// The tween runs on this object and sends each value to animateFieldOfView. The zoom ends
		// on zoomout and is not returned to zoomin.
		iTween.ValueTo(gameObject, iTween.Hash("from", zoomin, "to", zoomout, "time", time, "onupdate", "animateFieldOfView", "easetype", "easeinoutcubic", "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void animateFieldOfView(float newFieldOfView)
	{
		// This writes to Camera.main, which need not be cameraObject.
		Camera.main.fieldOfView = newFieldOfView;
	}

	public virtual void Main()
	{
		// This needs objects named ROOT and Main Camera. Every move method reads global and
		// cameraObject.
		global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameraObject = GameObject.Find("Main Camera");
		cammovespeed = 0.5f;
		camrotspeed = 0.5f;
		overActive = false;
		cameramoving = false;
	}
}
