/*
 * Button handlers for the in-game computer. One script type serves several buttons: each handler
 * acts only when the instance's ID matches, 1 for opening door 4, 2 for stopping the gas and 3 for
 * the recent file.
 */
using UnityEngine;

public class computerclicks : MonoBehaviour {


    globalvars ROOT;
    audiomanager AUDIO;

    int door4opened;
    int stopgas;
    public int ID;


    // Use this for initialization
    void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();

    }



    // OPENS DOOR 4
   public void OPENDOOR4()
    {
        // door4opened is kept per instance, so each button instance opens the door only once.
        if (door4opened == 0 && ID == 1)
        {

            door4opened = 1;
            
            ROOT.OPENDOOR(4, "door4", 2.5f);

        }

    }

    //TURNS OFF THE TOXIC GAS
    public void STOPGAS()
    {

        // The gas is stopped only while it is still on, and only once for each instance.
        if (stopgas == 0 && ID == 2 && ROOT.GASON == 1)
        {
            stopgas = 1;

            ROOT.GASON = 0;

            ROOT.SHOWMESSAGE(3, "TOXIC GAS HAS BEEN TURNED OFF.");
            AUDIO.playFIREDAMAGE();


        }

    }

    // SIMPLE TEXT OPENING
    public void OPENFILE()
    {
        if (ID == 3)
        {
            AUDIO.playCLICK();
        ROOT.SHOWMESSAGE(2, "RECENT FILE OPENED.");
        ROOT.SHOWUI("RECENTFILE");

        }
    }

}
