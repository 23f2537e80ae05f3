/*
 * Runs the title-screen intro once the player starts the game. STARTGAME calls hidebuttons once,
 * which clears the menu objects, raises the door and starts a timed chain: a camera move to CAM1,
 * then jump, then loadfirstlevel, each started by Invoke. Every step before the next scene loads
 * is delayed, so Update lets the player skip straight to the next scene with space or a mouse
 * click once the game has started.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CONTROLINTRO : MonoBehaviour {

    globalvars ROOT;
    CAMERAMOVETOOLS cameratools;

    GameObject INTRODOOR;
    int gameload;
    int walktime;
    int gamestarted;
    int skipped; //skip intro?
    int gamequit;

    // Use this for initialization
    void Start ()
    {

        // Both references come from this same object, so it must also carry globalvars and
        // CAMERAMOVETOOLS.
        ROOT = this.GetComponent<globalvars>();
        cameratools = this.GetComponent<CAMERAMOVETOOLS>();

        INTRODOOR = GameObject.Find("introdoor");
        gameload = 0;
        walktime = 22;
        gamestarted = 0;
        skipped = 0;
        gamequit = 0;
    }

    public void STARTGAME()
    {
        ROOT.UIopen++;
        ROOT.currentlevel = 0;


        // The gamestarted flag lets the intro run only once, but UIopen and currentlevel still
        // change on every call.
        if (gamestarted == 0)
        {
            gamestarted = 1;
            print("START GAME!!");
            hidebuttons();
        }
   

    }
	
	// Update is called once per frame
	void Update ()
    {

        if (Input.GetKeyDown("space") && skipped == 0 && gamestarted == 1)
        {


            skipped = 1;

           
            // Loads the scene that sits one build index after the current one; the skipped flag
            // stops a second load on later frames.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
            
        }

        if (Input.GetMouseButtonDown(0) && skipped == 0 && gamestarted == 1)
        {

            skipped = 1;

            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

        }



    }

    void hidebuttons()
    {


        Destroy(GameObject.Find("start"));
        Destroy(GameObject.Find("continue"));
        Destroy(GameObject.Find("quit"));
        Destroy(GameObject.Find("titleimage"));
        Destroy(GameObject.Find("createdby"));

        iTween.MoveBy(INTRODOOR, iTween.Hash("y", 1.8f, "time", 2));

        cameratools.Movetotarget("CAM1", walktime);

        // With walktime at 22, jump fires 24 seconds from now, two seconds after the 22-second
        // camera move should have ended.
        Invoke("jump",walktime + 2);

    }

    void jump()
    {
        print("JUMP");
        cameratools.Movetotarget("CAM2", 3);
        Invoke("loadfirstlevel", 3);


       }


    void loadfirstlevel()
    {
        // The gameload flag lets this timed load happen at most once.
        if (gameload == 0)
        {
            gameload = 1;
            print("LOAD FIRST LEVEL");
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }

    }

    public void QUITGAME()
    {
        if (gamequit == 0)
        {
            print("QUIT GAME");
            gamequit = 1;


            Application.Quit();
        }

    }


}
