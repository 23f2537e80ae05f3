/*
 * Each screw has an ID from 1 to 4 that matches the name "screw1" to "screw4" in ROOT.LOOKINGAT.
 * The first click on it adds one to ROOT.screwsdone, plays a sound and spins it three full turns
 * over one second. When the spin ends, iTween calls UNDONE and the screw is destroyed. The sign
 * script waits for screwsdone to reach 4.
 */
using UnityEngine;

public class screw : MonoBehaviour {

    private void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }

	public void Update () {
        if (screwed == 0 && ROOT.PRESSING == 1)
        {
            if (ID == 1 && ROOT.LOOKINGAT == "screw1")
            {
                UNSCREW();
            }
            else if (ID == 2 && ROOT.LOOKINGAT == "screw2")
            {
                UNSCREW();
            }
            else if (ID == 3 && ROOT.LOOKINGAT == "screw3")
            {
                UNSCREW();
            }
            else if (ID == 4 && ROOT.LOOKINGAT == "screw4")
            {
                UNSCREW();
            }
        }
    }
    /// <summary>
    /// iTween calls this by name through "oncomplete", so renaming it breaks the link and leaves
    /// the screw in the scene.
    /// </summary>
    public void UNDONE()
    {
        //NOW DESTROY AS FINISHED
        Destroy(gameObject);
    }
     private void UNSCREW()
     {
        //SCREW CLICKED
		screwed = 1;
		ROOT.screwsdone++;
		iTween.RotateBy(gameObject, 
		iTween.Hash("z",3.0f,
		"time",1f,
		"easetype", "Linear",
		"islocal", true,
		"oncomplete","UNDONE",
		"oncompletetarget", gameObject));
		print("SCREW CLICKED");
          AUDIO.playSWITCH1();
    }
   /// <summary>
   /// Set in the inspector, and only values 1 to 4 ever react to a click.
   /// </summary>
   public int ID;
   private int screwed = 0;
     //SCRIPTS REFS
    private audiomanager AUDIO;
    private globalvars ROOT;
}
