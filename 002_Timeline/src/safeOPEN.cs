/*
 * Runs the safe puzzle by polling the shared state in globalvars every frame. While ROOT.safedone
 * is 0, each click on a dial turns it 30 degrees and steps its number through 1 to 12, and then
 * the four numbers are compared with ROOT.safecode1 to safecode4. A match sets safedone to 1,
 * plays the door sound, swings the safe door and turns off its collider. After that, a click on
 * "safeswitch" while ROOT.DOOR3LOCKED is 1 calls ROOT.OPENDOOR for door2. Start must have found
 * every named object before Update uses them.
 */
using UnityEngine;
using UnityEngine.UI;

public class safeOPEN : MonoBehaviour {

	private void Start () {
        // Every object is looked up by its exact scene name, so renaming "ROOT", "safedoor",
        // "dial1" to "dial4" or "stext1" to "stext4" in the scene leaves these references null.
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
        safedoor = GameObject.Find("safedoor").GetComponent<BoxCollider>();
        safedial1 = GameObject.Find("dial1");
        safedial2 = GameObject.Find("dial2");
        safedial3 = GameObject.Find("dial3");
        safedial4 = GameObject.Find("dial4");
        dial1text = GameObject.Find("stext1").GetComponent<Text>();
        dial2text = GameObject.Find("stext2").GetComponent<Text>();
        dial3text = GameObject.Find("stext3").GetComponent<Text>();
        dial4text = GameObject.Find("stext4").GetComponent<Text>();
    }
    /// <summary>
    /// Each dial counter runs from 1 to 12, one step for each 30 degree turn, so twelve clicks make
    /// a full circle and bring the number back to its start.
    /// </summary>
    int dial1num = 1;
    int dial2num = 1;
    int dial3num = 1;
    int dial4num = 1;
    void Update () {
        // The switch branch needs safedone to be 1, so it can't act until the code has been
        // matched in an earlier frame.
        if (ROOT.PRESSING == 1 && ROOT.mouseactive == false && ROOT.safedone == 1 && ROOT.DOOR3LOCKED == 1)
        {
            if (ROOT.LOOKINGAT == "safeswitch")
            {
                //TURN DOOR
                ROOT.OPENDOOR(2, "door2", 2.5f);
                AUDIO.playCLICK();
                iTween.MoveBy(gameObject.transform.Find("safeswitch").gameObject,
                  iTween.Hash("y", -0.1f, "time", 0.25f, "easetype", "Linear"));
            }
        }
        // Input only counts when the mouse isn't active and the safe is still shut, and the mouse
        // check keeps clicks on a UI from also turning dials.
        if (ROOT.PRESSING == 1 && ROOT.mouseactive == false && ROOT.safedone == 0)
        {
            if (ROOT.LOOKINGAT == "dial1")
            {
                safedial1.transform.Rotate(30 * Vector3.left);
                AUDIO.playCLICK();
                // Wraps around, so 11 becomes 12 and 12 becomes 1.
                if (dial1num < 12)
                {
                    dial1num += 1;
                }
                else
                {
                    dial1num = 1;
                }

                print("DIAL 1 NUM = " + dial1num);
                dial1text.text = dial1num.ToString();
            }
            else if (ROOT.LOOKINGAT == "dial2")
            {
                safedial2.transform.Rotate(30 * Vector3.left);
                AUDIO.playCLICK();
                if (dial2num < 12)
                {
                    dial2num += 1;
                }
                else
                {
                    dial2num = 1;
                }


                dial2text.text = dial2num.ToString();
            }
            else if (ROOT.LOOKINGAT == "dial3")
            {

                safedial3.transform.Rotate(30 * Vector3.left);
                AUDIO.playCLICK();
                if (dial3num < 12)
                {
                    dial3num += 1;
                }
                else
                {
                    dial3num = 1;
                }


                dial3text.text = dial3num.ToString();
            }
            else if (ROOT.LOOKINGAT == "dial4")
            {


                safedial4.transform.Rotate(30 * Vector3.left);
                AUDIO.playCLICK();
                if (dial4num < 12)
                {
                    dial4num += 1;
                }
                else
                {
                    dial4num = 1;
                }

        
                dial4text.text = dial4num.ToString();
            }

            //DIAL CHANGED CHECK
            if (dial1num == ROOT.safecode1 && dial2num == ROOT.safecode2 && dial3num == ROOT.safecode3 && dial4num == ROOT.safecode4)
            {
                // The code comparison runs on every pressed frame while the safe is shut, not only
                // after a dial turn, and it needs all four numbers to match at the same moment.
                print("SAFE DONE");
                // Setting safedone here stops any more dial input, because the dial branch needs
                // it to be 0.
                ROOT.safedone = 1;
                AUDIO.playDOOROPEN();
                iTween.RotateBy(gameObject.transform.Find("safedoor").gameObject,
                 iTween.Hash("y", 0.4f, "time", 1f, "easetype", "Linear"));
                // The door's BoxCollider is switched off once the door swings open.
                safedoor.enabled = false;
            }
       }
	}
    //SCRIPTS REFS
    private globalvars ROOT;
	private audiomanager AUDIO;
     //GAMEOBJECT REFS
    private BoxCollider safedoor;
    private GameObject safedial1;
    private GameObject safedial2;
    private GameObject safedial3;
    private GameObject safedial4;
    /// <summary>
    /// The text labels show each dial's current number and are kept in step with the counters
    /// above.
    /// </summary>
    private Text dial1text, dial2text, dial3text, dial4text;
}
