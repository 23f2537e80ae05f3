using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class computerCONTROL : MonoBehaviour {


    globalvars ROOT;
    audiomanager AUDIO;


    int done; //solution submitted
    int dooropened; //open door triggered

	// Use this for initialization
	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();




    }


	
	// Update is called once per frame
	public void Update ()
    {


        // Runs every frame the press is held, so the UI can be asked to show repeatedly.
        if (ROOT.PRESSING == 1 && ROOT.LOOKINGAT == "computer" && ROOT.COMPUTERON == 1 && ROOT.mouseactive == false)
        {
            print("COMPUTER CLICKED");
            print("ACTIVATE COMPUTER");
            ROOT.SHOWUI("UIcomputer");
        }



    }

}
