/*
 * Opens the note screen for this note when the player clicks while looking at it. Every frame it
 * reads shared state on the object named ROOT, and acts only when a press is registered, the mouse
 * cursor is inactive and the looked-at name matches this note's ID. It then stores the ID as the
 * note to show and opens the note screen.
 */
using UnityEngine;

//ATTACHED TO NOTE OBJECTS
//BIT HACKY, REALLY SHOULD HAVE JUST HAD ONE NOTE OBJECT, CLICKING WOULD THEN SEND ITS ID TO SHOW UI

public class NOTEclick : MonoBehaviour
{

    /// <summary>
    /// Only 1 to 10 can ever match; any other ID makes this object inert.
    /// </summary>
    public int ID;
    
    private globalvars ROOT;
    private audiomanager AUDIO;

    void Start()
    {

        // GameObject.Find returns null if no object named ROOT exists, and the chained
        // GetComponent call would then throw.
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }

    // Update is called once per frame
    void Update()
    {

        if (ROOT.PRESSING == 1 && ROOT.mouseactive == false)
        {
  
            // Example: looking at NOTE3 with ID 3 stores 3 in NOTE2SHOW before the screen opens,
            // so the number is set when SHOWUI runs.
            if (ROOT.LOOKINGAT == "NOTE1" && ID == 1)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE2" && ID == 2)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE3" && ID == 3)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE4" && ID == 4)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE5" && ID == 5)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE6" && ID == 6)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE7" && ID == 7)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE8" && ID == 8)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            if (ROOT.LOOKINGAT == "NOTE9" && ID == 9)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
            // String equality is exact, so NOTE10 never matches the NOTE1 check.
            if (ROOT.LOOKINGAT == "NOTE10" && ID == 10)
            {
                ROOT.NOTE2SHOW = ID;
                ROOT.SHOWUI("UInote");
            }
        }
    }
}
