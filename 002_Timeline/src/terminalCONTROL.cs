/*
 * Opens the maintenance terminal screen when the player clicks while looking at this terminal. It
 * stores the ID as the terminal clicked, which the screen reads at its Start, then opens it.
 */
using UnityEngine;

//ATTACHED TO TERMINAL OBJECTS

public class terminalCONTROL : MonoBehaviour {
    
    public int ID;

    private globalvars ROOT;

    public terminalCONTROL()
    { }

    void Start()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
    }

    void Update()
    {
        if (ROOT.PRESSING == 1 && ROOT.mouseactive == false && ROOT.LOOKINGAT == gameObject.name)
        {
            ROOT.terminalclicked = ID;
            ROOT.SHOWUI("UIterminal");
        }
    }
}
