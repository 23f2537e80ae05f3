/*
 * Runs the door1 lever puzzle. Each lever has an ID from 1 to 4 that matches "sw1" to "sw4". A
 * click while ROOT.DOOR1LOCKED is 1 plays a sound and turns the lever a quarter turn back. When
 * the turn ends, TURNED moves the lever's position along 1 to 4, stores it as a string in
 * ROOT.POS1 to POS4, joins the four strings and opens door1 if the result equals ROOT.DOOR1CODE.
 */
using UnityEngine;

public class SWITCH1control : MonoBehaviour {

    private void Start () {
		
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }
    /// <summary>
    /// Starts at 1, but ROOT's POS field for this lever is only written after the first turn, so
    /// until then the joined input uses whatever ROOT holds.
    /// </summary>
    private int pos = 1;
   	void Update () {
			if (ROOT.PRESSING == 1 && ROOT.mouseactive == false && ROOT.DOOR1LOCKED == 1)
			{ 
				if (ROOT.LOOKINGAT == "sw1" && ID == 1)
				{
					SWITCH(1);
				}
				else if (ROOT.LOOKINGAT == "sw2" && ID == 2)
				{
					SWITCH(2);
				}
				else if (ROOT.LOOKINGAT == "sw3" && ID == 3)
				{
					SWITCH(3);
				}
				else if (ROOT.LOOKINGAT == "sw4" && ID == 4)
				{
					SWITCH(4);
				}
			}
 
	}

	private void SWITCH(int num)
	{
		print("TURNING " + num);
        AUDIO.playSWITCH1();
		    //move
		    iTween.RotateBy(gameObject.transform.Find("lever").gameObject, 
			iTween.Hash("x", -0.25f, "time", 0.25f, 
			"easetype", "Linear", "oncomplete", "TURNED", 
			"oncompletetarget", gameObject));	 		    
	}
    public int ID;
    private void TURNED()
    {
        // Wraps around, so 3 becomes 4 and 4 becomes 1.
        if (pos < 4)
        {
            pos += 1;
        }
        else
        {
            pos = 1;
        }
        print("POS = " + pos);
        		if (ID == 1)
				{
					ROOT.POS1 = pos.ToString();
				}
				else if (ID == 2)
				{
					ROOT.POS2 = pos.ToString();
				}
				else if (ID == 3)
				{
					ROOT.POS3 = pos.ToString();
				}
				else if (ID == 4)
				{
					ROOT.POS4 = pos.ToString();
				}
        
        //CHECK IF CORRECT
        ROOT.DOOR1INPUT = ROOT.POS1 + ROOT.POS2 + ROOT.POS3 + ROOT.POS4;
        print("DOOR INPUT = " + ROOT.DOOR1INPUT);
        // The check is an exact string comparison, so levers at 2, 4, 1 and 3 make "2413", and
        // that must equal DOOR1CODE character for character.
        if (ROOT.DOOR1CODE == ROOT.DOOR1INPUT)
        {
            print("DOOR 1 OPENED");
            ROOT.OPENDOOR(1, "door1", 2.5f);
        }
    }
     //SCRIPTS REFS
    private globalvars ROOT;
	private audiomanager AUDIO;
}
