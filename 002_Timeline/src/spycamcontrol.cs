/*
 * Moves the child "spycam" between marker children called STARTPOS and POS1 to POS5 with iTween,
 * and turns it toward PLAYERCAM every frame. Each finished move calls MOVECOMPLETE, which picks
 * the next target, so the camera patrols without end. A bullet hit reaches camhit through
 * spycamhit, which gives 1000 points through VARS.SHOWSCORE and destroys the whole rig.
 */
using UnityEngine;

public class spycamcontrol : MonoBehaviour {


    private void Start()
    {
        VARS = GameObject.Find("ROOT").GetComponent<globalvars>();
        SFX = GameObject.Find("ROOT").GetComponent<audiomanager>();
        playercam = GameObject.Find("PLAYERCAM");
        OBJECT2MOVE = transform.Find("spycam").gameObject;
        // Setup is delayed by 0.1 seconds instead of running directly in Start.
        Invoke("SETUPVARS", 0.1f);
    }

    /// <summary>
    /// Reached by name through SendMessageUpwards from spycamhit.
    /// </summary>
    private void camhit()
    {
        VARS.SHOWSCORE(1000);
        Destroy(gameObject);
        print("CAM HIT");
    }
    private void SETUPVARS()
    {
        // STARTSTUFF runs through Invoke, after the zero-time snap to STARTPOS below has been
        // started.
        Invoke("STARTSTUFF", 0);
        mode = 1;
        MOVE("STARTPOS", 0f);
    }
    private void STARTSTUFF()
    {
        // The first leg to POS1 takes arrivalspeed seconds.
        MOVE("POS1", arrivalspeed);
        randNUM = UnityEngine.Random.Range(2, 6);
    }
    private void MOVESTUFF()
    {
        // The integer Random.Range excludes its upper bound, so this gives 1 to 5, one for each
        // POS marker. The same position can come up twice in a row.
        randNUM = UnityEngine.Random.Range(1, 6);
        // Adds 0 to 0.5 seconds, so with movespeed at 2 each leg lasts between 2 and 2.5 seconds.
        xrandNUM = UnityEngine.Random.value / 2;
        if (randNUM == 1)
        {
            MOVE("POS1", movespeed + xrandNUM);
        }
        else if (randNUM == 2)
        {
            MOVE("POS2", movespeed + xrandNUM);
        }
        else if (randNUM == 3)
        {
            MOVE("POS3", movespeed + xrandNUM);
        }
        else if (randNUM == 4)
        {
            MOVE("POS4", movespeed + xrandNUM);
        }
        else if (randNUM == 5)
        {
            MOVE("POS5", movespeed + xrandNUM);
        }
    }
    private void MOVECOMPLETE()
    {
        MOVESTUFF();
    }
    private void REMOVEME()
    {
        Destroy(gameObject);
    }
    private void STOPMOVE()
    {
        iTween.Stop(OBJECT2MOVE);
    }
    private void MOVE(string targetname, float timetomove)
    {
        // Markers are found by child name on every move, and their world position is read at that
        // moment.
        Objecttarget = transform.Find(targetname).gameObject;
        targetvector3 = Objecttarget.transform.position;

        // The oncompletetarget is this rig and not the moved child, so iTween sends MOVECOMPLETE
        // to the object that holds this script.
        iTween.MoveTo(OBJECT2MOVE,
            iTween.Hash("position", targetvector3,
            "time", timetomove, "easetype", easingtype,
            "oncomplete", "MOVECOMPLETE", "oncompletetarget", gameObject));
    }
    private void Update()
    {
        // Points the camera at the player on every frame, whatever the tween is doing.
        OBJECT2MOVE.transform.LookAt(playercam.transform);
    }

    float xrandNUM;
    int randNUM = 1;
    int removaltime = 2;
    private GameObject OBJECT2MOVE, eflash;
    private GameObject Objecttarget;
    private Vector3 targetvector3;
    private Vector3 targetrotation;
    private GameObject iPOS1, iPOS2;
    //MOVEMENT
    string easingtype = "easeInOutQuad";
    /// <summary>
    /// Duration in seconds of the first leg, and movespeed is the base duration of every later leg.
    /// </summary>
    public float arrivalspeed = 1f;
    public float movespeed;
    public int mode;
    //COMPONANTS REFS
    private globalvars VARS;
    private audiomanager SFX;
    private GameObject playercam;
}
