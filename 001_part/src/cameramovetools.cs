/*
 * Drives one camera object with iTween tweens: moves to named marker objects or to a target's
 * CAMCLOSE child, turns to look at points, dollies in and out, shakes, fades and animates field of
 * view. Most moves set cameramoving true and overActive false, and the tween's oncomplete callback
 * (Cameramovecomplete or Cameramovepreviouscomplete, sent to this object) reverses them.
 * Movetotarget, its delayed form and MovetoCLOSEUP store the current pose and the shared
 * CAMPOSITION first, so that Movetoprevious can return there and restore that number. Main must
 * run before any call, since it looks up globalvars on ROOT and the "Main Camera" object.
 */
using System;
using UnityEngine;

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

	/// <summary>
	/// Position number saved before a move; Cameramovepreviouscomplete writes it back to
	/// global.CAMPOSITION.
	/// </summary>
	public int previousCAMPOS;

	public Vector3 cameralookPREVIOUStargetrotation;

	public Vector3 cameralooktargetrotation;

	public GameObject cameralookObjecttarget;

	public float cameratargetrotationX;

	public float cameratargetrotationZ;

	public float cammovespeed;

	public float camrotspeed;

	/// <summary>
	/// False while a move runs and true once one of the two move-complete handlers fires; shakes
	/// and FOVIN2OUT do not clear it.
	/// </summary>
	public bool overActive;

	public bool cameramoving;

	/// <summary>
	/// iTween ease name for every move here except FOVIN2OUT; both move-complete handlers reset it
	/// to "easeInOutQuad", so a caller's change lasts for one move.
	/// </summary>
	public string easingtype;

	public cameramovetools()
	{
		easingtype = "easeInOutQuad";
	}

	/// <summary>
	/// The target needs a direct child named CAMCLOSE; otherwise Transform.Find returns null and
	/// reading .gameObject throws before any tween starts.
	/// </summary>
	public virtual void MovetoCLOSEUP(GameObject target, float timetomove)
	{
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		print("MOVE 2 MOVING = " + cameramoving);
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameraObjecttarget = target.transform.Find("CAMCLOSE").gameObject;
		global.CAMNAME = cameraObjecttarget.name;
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		// Only the position tween carries oncomplete, so completion is reported once; the rotation
		// uses the same time and ease, so both finish together.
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
		// GameObject.Find returns null when no active object has this name, and the next line then
		// throws.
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
		// The delay holds back both the position and the rotation tween; chained calls pass the
		// sum of earlier durations so the legs run in sequence.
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
		// Rotation starts 0.01 s after the position tween, so it may still be running when the
		// position tween's callback fires.
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameraPREVIOUStargetrotation, "time", timetomovep, "delay", 0.01f, "easetype", easingtype));
	}

	public virtual void Cameramovecomplete()
	{
		overActive = true;
		cameramoving = false;
		print("CAMERA MOVING = " + cameramoving);
		easingtype = "easeInOutQuad";
		print("CAM POS = " + global.CAMPOSITION);
	}

	public virtual void Cameramovepreviouscomplete()
	{
		// Setting the stored pose directly puts the camera exactly on it, whatever the slightly
		// late rotation tween has reached.
		cameraObject.transform.position = cameraPREVIOUStargetvector3;
		cameraObject.transform.eulerAngles = cameraPREVIOUStargetrotation;
		overActive = true;
		cameramoving = false;
		print("CAMERA MOVING = " + cameramoving);
		easingtype = "easeInOutQuad";
		global.CAMPOSITION = previousCAMPOS;
		print("CURRENT CAM POS = " + global.CAMPOSITION);
	}

	public virtual void Lookattarget(string ltargetname, float ltimetomove)
	{
		overActive = false;
		cameramoving = true;
		cameralookPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameralookObjecttarget = GameObject.Find(ltargetname);
		// Despite the field's name, this holds the target's position, which LookTo uses as the
		// point to face.
		cameralooktargetrotation = cameralookObjecttarget.transform.position;
		iTween.LookTo(cameraObject, iTween.Hash("looktarget", cameralooktargetrotation, "time", ltimetomove, "easetype", easingtype));
		// The turn back waits twice the look time. With ltimetomove 1: face the point over 0 to 1
		// s, hold from 1 to 2 s, turn back to the saved angles from 2 to 3 s, then complete.
		iTween.RotateTo(cameraObject, iTween.Hash("delay", ltimetomove * 2, "rotation", cameralookPREVIOUStargetrotation, "time", ltimetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void Lookinandout(float distancetomove, float timetomove)
	{
		overActive = false;
		cameramoving = true;
		iTween.MoveBy(cameraObject, iTween.Hash("z", distancetomove, "time", timetomove, "easetype", easingtype, "islocal", true));
		// The return leg starts when the first ends and undoes it along local z. With distance 2
		// and time 1: forward 2 units over 0 to 1 s, back 2 over 1 to 2 s, complete at 2 s.
		iTween.MoveBy(cameraObject, iTween.Hash("z", -distancetomove, "time", timetomove, "easetype", easingtype, "delay", timetomove, "islocal", true, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void cameraFadein(float fadeintoamount, float fadeintime)
	{
		// Adds iTween's full-screen fade overlay, which CameraFadeFrom then fades from the given
		// amount.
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
		// Both legs record the same starting pose and position number, because the camera has not
		// moved yet when the second is scheduled, so Movetoprevious returns to the pose before the
		// whole sequence.
		Movetotarget(camera1name, movetime1);
		Movetotargetdelayed(camera2name, movetime2, delayamount);
		// The shared position number changes at once, before either leg has finished moving.
		global.CAMPOSITION = finalcamerapos;
	}

	public virtual void movevia3cameras(string camera1name, float movetime1, string camera2name, float movetime2, float delayamount2, string camera3name, float movetime3, float delayamount3, int finalcamerapos)
	{
		Movetotarget(camera1name, movetime1);
		Movetotargetdelayed(camera2name, movetime2, delayamount2);
		Movetotargetdelayed(camera3name, movetime3, delayamount3);
		global.CAMPOSITION = finalcamerapos;
	}

	public virtual void Camerashake(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime)
	{
		// Only cameramoving is set here, and Camerashakecomplete clears only that flag.
		cameramoving = true;
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true, "oncomplete", "Camerashakecomplete", "oncompletetarget", gameObject));
	}

	public virtual void Camerashakecomplete()
	{
		cameramoving = false;
	}

	public virtual void CamerashakeNOMOVE(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime)
	{
		// No flags change and no callback is set, so this shake can overlay another move without
		// ending it.
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true));
	}

	public virtual void FOVIN2OUT(float zoomin, float zoomout, float time)
	{
		cameramoving = true;
		// The tween runs on this object and calls animateFieldOfView each update with a value
		// eased from zoomin to zoomout; its fixed ease ignores easingtype.
		iTween.ValueTo(gameObject, iTween.Hash("from", zoomin, "to", zoomout, "time", time, "onupdate", "animateFieldOfView", "easetype", "easeinoutcubic", "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}

	public virtual void animateFieldOfView(float newFieldOfView)
	{
		// Camera.main is the camera tagged MainCamera, looked up on each call, not necessarily
		// cameraObject.
		Camera.main.fieldOfView = newFieldOfView;
	}

	public virtual void Main()
	{
		// Every other method reads global or cameraObject, so these lookups must succeed before
		// any move is requested.
		global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameraObject = GameObject.Find("Main Camera");
		cammovespeed = 0.5f;
		camrotspeed = 0.5f;
		overActive = false;
		cameramoving = false;
	}
}
