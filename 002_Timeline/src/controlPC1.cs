/*
 * Plays a beep, then shows the menu panel that matches this button's ID, from 1 to 5. Any other ID
 * only beeps.
 */
using UnityEngine;

public class controlPC1 : MonoBehaviour {


    audiomanager SFX;

    public int ID;
    public GameObject menu1;
    public GameObject menu2;
    public GameObject menu3;
    public GameObject menu4;
    public GameObject menu5;


    // Use this for initialization
    void Start ()
    {
        SFX = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }
	
    public void CLICKMENU()
    {

        SFX.playDATABEEP();

        if (ID == 1)
        {
            print("MENU 1 CLICKED");
            // This only turns the panel on; nothing in this script turns it off again.
            menu1.SetActive(true);


        } else
        if (ID == 2)
        {

            print("MENU 2 CLICKED");
            menu2.SetActive(true);

        }else
        if (ID == 3)
        {

            print("MENU 3 CLICKED");
            menu3.SetActive(true);

        }
        else
        if (ID == 4)
        {

            print("MENU 4 CLICKED");
            menu4.SetActive(true);

        }else
        if (ID == 5)
        {

            print("MENU 5 CLICKED");
            menu5.SetActive(true);

        }


    }

}
