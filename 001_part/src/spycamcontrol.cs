/*
 * Drives a spy camera that patrols between named child points and keeps facing the player. Main
 * caches ROOT's globalvars and audiomanager, the PLAYERCAM object and the spycam child that
 * actually moves. It places that child at STARTPOS and schedules SETUPVARS, which starts a move to
 * POS1. Each finished tween calls MOVECOMPLETE, which picks another random point, so the patrol
 * loops until STOPMOVE or destruction. A hit arriving as camhit scores and removes the rig.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class spycamcontrol : MonoBehaviour
{
    private globalvars VARS;
    private audiomanager SFX;

    public GameObject playercam;
    public float arrivalspeed;
    public float movespeed;

    public int mode;
    private int removaltime;
    private GameObject OBJECT2MOVE;
    private GameObject eflash;
    private GameObject Objecttarget;
    private Vector3 targetvector3;
    private Vector3 targetrotation;
    private string easingtype;
    private GameObject iPOS1;
    private GameObject iPOS2;
    private float xrandNUM;
    private int randNUM;

    public spycamcontrol()
    {
        removaltime = 2;
        easingtype = "easeInOutQuad";
        randNUM = 1;
    }

    /// <summary>
    /// Reached by message from a hit child; awards 1000 through SHOWSCORE, then destroys this whole
    /// object and the camera under it.
    /// </summary>
    public virtual void camhit()
    {
        VARS.SHOWSCORE(1000);
        Destroy(gameObject);
        print("CAM HIT");
    }

    public virtual void SETUPVARS()
    {
        // A zero-delay Invoke defers STARTSTUFF rather than running it inline.
        Invoke("STARTSTUFF", 0);
        mode = 1;
    }

    public virtual void STARTSTUFF()
    {
        MOVE("POS1", arrivalspeed);
    }

    public virtual void MOVESTUFF()
    {
        // Integer Range excludes the top, so randNUM is 1 to 5 and one branch always runs.
        // xrandNUM adds 0 to 0.5 s, e.g. movespeed 2 and value 0.6 give 2.3 s.
        randNUM = UnityEngine.Random.Range(1, 6);
        xrandNUM = UnityEngine.Random.value/2;
        if (randNUM == 1) MOVE("POS1", movespeed + xrandNUM);
        else if (randNUM == 2) MOVE("POS2", movespeed + xrandNUM);
        else if (randNUM == 3) MOVE("POS3", movespeed + xrandNUM);
        else if (randNUM == 4) MOVE("POS4", movespeed + xrandNUM);
        else if (randNUM == 5) MOVE("POS5", movespeed + xrandNUM);
    }

    public virtual void MOVECOMPLETE()
    {
        // iTween calls this through oncomplete after every move, which keeps the patrol going.
        MOVESTUFF();
    }

    public virtual void REMOVEME()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void STOPMOVE()
    {
        iTween.Stop(OBJECT2MOVE);
    }

    public virtual void MOVE(string targetname, float timetomove)
    {
        // Points are children of this object found by name; a missing child makes Find return null
        // and this line throw. The target position is read once, when the move starts.
        Objecttarget = transform.Find(targetname).gameObject;
        targetvector3 = Objecttarget.transform.position;
        iTween.MoveTo(OBJECT2MOVE,
            iTween.Hash("position", targetvector3, "time", timetomove, "easetype", easingtype,
                "oncomplete", "MOVECOMPLETE", "oncompletetarget", gameObject));
    }

    public virtual void Update()
    {
        // Needs Main to have set OBJECT2MOVE and playercam first; turns the moving camera toward
        // the player each frame.
        OBJECT2MOVE.transform.LookAt(playercam.transform);
    }

    public virtual void Main()
    {
        VARS = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        SFX = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        playercam = GameObject.Find("PLAYERCAM");
        arrivalspeed = 1;
        // SETUPVARS runs 0.1 s later, after the immediate STARTPOS placement below.
        Invoke("SETUPVARS", 0.1f);
        OBJECT2MOVE = transform.Find("spycam").gameObject;
        MOVE("STARTPOS", 0);
        randNUM = UnityEngine.Random.Range(2, 6);
    }
}
