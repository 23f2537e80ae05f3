/*
 * Each spark has an ID from 1 to 4 that matches "SPARK1" to "SPARK4". Clicking one counts it in
 * ROOT.SPARKSDONE, plays a click and destroys the spark. The repair that brings the count to 4
 * sets ROOT.COMPUTERON to 1 and shows a message. Sparks stay inactive until turbineturn turns them
 * on, so they can only be repaired after the generator runs.
 */
using UnityEngine;

public class SPARKrepair : MonoBehaviour {
     public int ID;
	void Start () 
        {
            ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		    AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
        }

	public void Update () 
    {
                         if (ROOT.PRESSING == 1)
               {
                    if (ROOT.LOOKINGAT == "SPARK1" && ID == 1)
                    {
                        SPARKY();
                    }

                    else if (ROOT.LOOKINGAT == "SPARK2" && ID == 2)
                    {
                        SPARKY();
                    }

                    else if (ROOT.LOOKINGAT == "SPARK3" && ID == 3)
                    {
                        SPARKY();
                    }

                    else if (ROOT.LOOKINGAT == "SPARK4" && ID == 4)
                    {
                        SPARKY();
                    }
                }
      
    }
    private void SPARKY()
    {
        ROOT.SPARKSDONE++;
        AUDIO.playCLICK();
        // With four sparks, the fourth repair brings the count to 4 and switches the computer on.
        if (ROOT.SPARKSDONE >= 4)
        {
            ROOT.COMPUTERON = 1;
            print("ALL SPARKS DONE = COMPUTER ON");
            ROOT.SHOWMESSAGE(2, "ALL WIRE DAMAGE FIXED");
        }
        // Destroying the spark stops its Update from running again, so each spark adds to the
        // count only once.
        Destroy(gameObject);
    }
     //SCRIPTS REFS
    private globalvars ROOT;
    private audiomanager AUDIO;
}
