/*
 * Plays a data beep, then activates one of five inspector-assigned menu objects chosen by this
 * instance's ID. SFX is only looked up in Main, so Main must run before CLICKMENU is called.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class controlpc1 : MonoBehaviour
{
    private audiomanager SFX;
    public int ID;

    public GameObject menu1;
    public GameObject menu2;
    public GameObject menu3;
    public GameObject menu4;
    public GameObject menu5;


    public virtual void CLICKMENU()
    {
        SFX.playDATABEEP();

        // An ID outside 1 to 5 only plays the beep. Nothing is activated, and no menu that is
        // already open is turned off.
        if (ID == 1)
        {
            print("MENU 1 CLICKED");
            menu1.SetActive(true);
        }
        else if (ID == 2)
        {
            print("MENU 2 CLICKED");
            menu2.SetActive(true);
        }
        else if (ID == 3)
        {
            print("MENU 3 CLICKED");
            menu3.SetActive(true);
        }
        else if (ID == 4)
        {
            print("MENU 4 CLICKED");
            menu4.SetActive(true);
        }
        else if (ID == 5)
        {
            print("MENU 5 CLICKED");
            menu5.SetActive(true);
        }
    }

    public virtual void Main()
    {
        SFX = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
    }
}
