using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;

/// <summary>
/// Tween helper for the scene camera. cameramoving is true from the start of a move until an iTween
/// oncomplete callback clears it; overActive turns true only when a move or look finishes.
/// </summary>
public class CAMERAMOVETOOLS : MonoBehaviour {

    //this script is used to control the main menu camera's movement
    globalvars global;
    GameObject cameraObject;
    Camera CAM;

    GameObject cameraObjecttarget;
    Vector3 cameratargetvector3;
    Vector3 cameratargetrotation;
    /// <summary>
    /// Snapshot taken by MovetoCLOSEUP, Movetotarget and Movetotargetdelayed, so Movetoprevious
    /// returns to where the last of those started.
    /// </summary>
    Vector3 cameraPREVIOUStargetvector3;
    Vector3 cameraPREVIOUStargetrotation;
    /// <summary>
    /// CAMPOSITION saved with the snapshot above and written back to global only by
    /// Cameramovepreviouscomplete.
    /// </summary>
    int previousCAMPOS;

    Vector3 cameralookPREVIOUStargetrotation;
    Vector3 cameralooktargetrotation;
    GameObject cameralookObjecttarget;
    float cameratargetrotationX;
    float cameratargetrotationZ;
    float cammovespeed;
    float camrotspeed;


    /// <summary>
    /// Reset to this value in both completion callbacks.
    /// </summary>
    string easingtype = "easeInOutQuad";

    bool overActive; //this determines if the mouse is allowed to move the cameras rotation


    public bool cameramoving; //this flag is set to true when the camera is moving

    // Use this for initialization
    void Start() {

        global = GameObject.Find("ROOT").GetComponent<globalvars>();

        cameraObject = GameObject.Find("Main Camera");

       
        CAM = cameraObject.GetComponent<Camera>();

        cammovespeed = .5f;
        camrotspeed = .5f;

        overActive = false;
        cameramoving = false;

    }

    // move camera to the close-up point of a target
    public void MovetoCLOSEUP(GameObject target, float timetomove)
    {

        // The target needs a child named CAMCLOSE; without one the lookup fails before any tween
        // starts.
        previousCAMPOS = global.CAMPOSITION;

        overActive = false;
        cameramoving = true;
        print("MOVE 2 MOVING = " + cameramoving);

        cameraPREVIOUStargetvector3 = cameraObject.transform.position; //get current position of camera
        cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles; //get the current rotation of the camera

        cameraObjecttarget = target.transform.Find("CAMCLOSE").gameObject; // get the target camera position

        global.CAMNAME = cameraObjecttarget.name;

        cameratargetvector3 = cameraObjecttarget.transform.position;
        cameratargetrotation = cameraObjecttarget.transform.eulerAngles;

        // Only the move tween carries oncomplete; the rotate tween runs for the same time, so both
        // finish together.
        iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //move the camera on complete with confirmation
        iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype)); //rotate the camera

    }

    // move to a targeted point in menu
    public void Movetotarget(string targetname, float timetomove)
    {

        previousCAMPOS = global.CAMPOSITION;

        overActive = false;
        cameramoving = true;

        cameraPREVIOUStargetvector3 = cameraObject.transform.position; //get current position of camera
        cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles; //get the current rotation of the camera

        cameraObjecttarget = GameObject.Find(targetname); // get the target camera position

        global.CAMNAME = cameraObjecttarget.name;

        cameratargetvector3 = cameraObjecttarget.transform.position;
        cameratargetrotation = cameraObjecttarget.transform.eulerAngles;

        iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //move the camera on complete with confirmation
        iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype)); //rotate the camera

    }

    // move to a targeted point in menu
    public void Movetotargetonly(string targetname, float timetomove)
    {

        // Unlike Movetotarget, this keeps the previous snapshot and its position number, so
        // Movetoprevious still returns to the point before the last snapshotting move.

        overActive = false;
        cameramoving = true;


        cameraObjecttarget = GameObject.Find(targetname); // get the target camera position

        global.CAMNAME = cameraObjecttarget.name;

        cameratargetvector3 = cameraObjecttarget.transform.position;
        cameratargetrotationX = 0;
        cameratargetrotationZ = 0;

        iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //move the camera on complete with confirmation
        // Only x and z are tweened to 0, so the camera levels out but keeps its current heading.
        iTween.RotateTo(cameraObject, iTween.Hash("x", 0,"z",0, "time", timetomove, "easetype", easingtype)); //rotate the camera


    }

    // same as above but with delay
    public void Movetotargetdelayed(string targetname, float timetomove, float delaytime)
    {

        previousCAMPOS = global.CAMPOSITION;

        overActive = false;
        cameramoving = true;

        cameraPREVIOUStargetvector3 = cameraObject.transform.position; //get current position of camera
        cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles; //get the current rotation of the camera


        cameraObjecttarget = GameObject.Find(targetname); // get the target camera position

        global.CAMNAME = cameraObjecttarget.name;

        cameratargetvector3 = cameraObjecttarget.transform.position;
        cameratargetrotation = cameraObjecttarget.transform.eulerAngles;

        iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "delay", delaytime, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //move the camera on complete with confirmation
        iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "delay", delaytime, "easetype", easingtype)); //rotate the camera
    }



    // rotate the camera by the supplied values
    public void Rotatevector3(float rx, float ry,float rz, float rtimetorotate)
    {

        overActive = false;
        cameramoving = true;
        

        iTween.RotateTo(cameraObject, iTween.Hash("x", rx, "y", ry, "z", rz, "time", rtimetorotate, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //rotate the camera

    }



    // move back to point before previous move
    public void Movetoprevious(float timetomovep)
    {
        overActive = false;
        cameramoving = true;
        

        iTween.MoveTo(cameraObject, iTween.Hash("position", cameraPREVIOUStargetvector3, "time", timetomovep, "easetype", easingtype,"oncomplete", "Cameramovepreviouscomplete", "oncompletetarget", this.gameObject)); //move the camera on complete with confirmation
        // The tiny delay starts the rotation one step after the move tween is set up.
        iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameraPREVIOUStargetrotation, "time", timetomovep,"delay", .01, "easetype", easingtype)); //rotate the camera
       
    }



    // call back from the i tween - this tells the main script that the camera has arrived and can allow control by the mouse
    public void Cameramovecomplete()

    {
        overActive = true;
        cameramoving = false;
        print("CAMERA MOVING = " + cameramoving);

        easingtype = "easeInOutQuad";

        print("CAM POS = " + global.CAMPOSITION);

    }

    // as above for going back to the previous set point after a move back from closeups
    public void Cameramovepreviouscomplete()
    {
        // Snaps to the exact stored pose so easing does not leave the camera slightly off.
        cameraObject.transform.position = cameraPREVIOUStargetvector3;
        cameraObject.transform.eulerAngles = cameraPREVIOUStargetrotation;
        overActive = true;
        cameramoving = false;
        print("CAMERA MOVING = " + cameramoving);

        easingtype = "easeInOutQuad";

        // Restores the position number saved before the move we are now undoing.
        global.CAMPOSITION = previousCAMPOS;

        print("CURRENT CAM POS = " + global.CAMPOSITION);

    }

    //look at target
    public void Lookattarget(string ltargetname, float ltimetomove)
    {

        overActive = false;
        cameramoving = true;

        cameralookPREVIOUStargetrotation = cameraObject.transform.eulerAngles; //get the current rotation of the camera

        cameralookObjecttarget = GameObject.Find(ltargetname);

        cameralooktargetrotation = cameralookObjecttarget.transform.position;

        iTween.LookTo(cameraObject, iTween.Hash("looktarget", cameralooktargetrotation, "time", ltimetomove, "easetype", easingtype)); //turn the camera to the target

        // Delayed by twice the look time, so with 1s the camera turns for 1s, holds for 1s, then
        // turns back over 1s, finishing at 3s.
        iTween.RotateTo(cameraObject, iTween.Hash("delay", ltimetomove * 2, "rotation", cameralookPREVIOUStargetrotation, "time", ltimetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject)); //rotate the camera   

    }


    /// <summary>
    /// Pushes the camera forward along its own z, then back by the same distance, starting after
    /// the first push ends.
    /// </summary>
    public void Lookinandout(float distancetomove, float timetomove)
    {

        overActive = false;
        cameramoving = true;

        iTween.MoveBy(cameraObject, iTween.Hash("z", distancetomove, "time", timetomove, "easetype", easingtype, "islocal", true));
        iTween.MoveBy(cameraObject, iTween.Hash("z", -distancetomove, "time", timetomove, "easetype", easingtype, "delay", timetomove, "islocal", true, "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject));
    }

    // Fade in
    public void cameraFadein(float fadeintoamount, float fadeintime)
    {

        // CameraFadeAdd sets up the fade layer that CameraFadeFrom and CameraFadeTo draw on.
        iTween.CameraFadeAdd();
        iTween.CameraFadeFrom(fadeintoamount, fadeintime);


    }

    // Fade out
    public void cameraFadeout(float fadeouttoamount, float fadeouttime)
    {

        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(fadeouttoamount, fadeouttime);

    }
    // move camera via 2 other cameras
    public void movevia2cameras(string camera1name, float movetime1, string camera2name, float movetime2, float delayamount, int finalcamerapos)
    {



        // Both tweens start now; the second only waits for its delay, so delayamount should be at
        // least movetime1 or the moves overlap.
        Movetotarget(camera1name, movetime1);
        Movetotargetdelayed(camera2name, movetime2, delayamount);

        // Set at once, before the camera arrives. A later Movetoprevious restores the position
        // saved by the last leg instead.
        global.CAMPOSITION = finalcamerapos;

    }


    // move camera via 3 other cameras
    public void movevia3cameras(string camera1name, float movetime1, string camera2name, float movetime2, float delayamount2,
        string camera3name, float movetime3, float delayamount3, int finalcamerapos)
    {

        Movetotarget(camera1name, movetime1);
        Movetotargetdelayed(camera2name, movetime2, delayamount2);
        // Each leg overwrites the previous snapshot, so Movetoprevious returns to the start of the
        // third leg.
        Movetotargetdelayed(camera3name, movetime3, delayamount3);

        global.CAMPOSITION = finalcamerapos;

    }

    // shake camera with supplied parameters
    public void Camerashake(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime)
    {

        cameramoving = true;
        iTween.ShakePosition(cameraObject, iTween.Hash("x",shakeamountx,"y", shakeamounty,"z", shakeamountz,"time", shaketime , "islocal", true, "oncomplete", "Camerashakecomplete", "oncompletetarget", this.gameObject));




    }

    public void Camerashakecomplete()
    {


        cameramoving = false;
    }


    //shake camera WITHOUT confirmation
    public void CamerashakeNOMOVE(float shakeamountx, float shakeamounty, float shakeamountz, float shaketime)
    {

        // Leaves cameramoving alone, so other scripts do not see the camera as busy.
        iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true));




    }

    public void FOVIN2OUT(float zoomin, float zoomout, float time)
    {

        cameramoving = true;
        // Tweens a plain number on this object; animateFieldOfView receives each value and applies
        // it to the camera.
        iTween.ValueTo(gameObject, iTween.Hash("from", zoomin, "to", zoomout, "time", time,
        "onupdate", "animateFieldOfView", "easetype", "easeinoutcubic", "oncomplete", "Cameramovecomplete", "oncompletetarget", this.gameObject));
    }

    public void animateFieldOfView(float newFieldOfView)
    {
        CAM.fieldOfView = newFieldOfView;
    }

}
