using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//Script counts down the remaining time on screen and resets the level when it runs out

public class COUNTDOWN : MonoBehaviour
{




    /// <summary>
    /// Flags that keep each time-up, middle and end effect from firing more than once per
    /// countdown.
    /// </summary>
    bool done;
    bool middle;
    bool end;

    globalvars ROOT;
    audiomanager AUDIO;
    AudioSource AMBIENTSOURCE;
    AudioClip AMBIENTLOOP;


    // Use this for initialization
    void Start()
    {

        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
        AMBIENTSOURCE = GameObject.Find("ROOT").GetComponent<AudioSource>();

        AMBIENTLOOP = Resources.Load("SFX/ambientloop1") as AudioClip;


        ROOT.timeLEFT = ROOT.timeTOTAL;

    }

    // Update is called once per frame
    void Update()
    {






        if (ROOT.timeLEFT > 0)
        {

            if (ROOT.GASON == 1) // only show the time while the gas is on
            {
                // Minutes and seconds, e.g. 125.4 left shows "2:05".
                GetComponent<Text>().text = Mathf.Floor(ROOT.timeLEFT / 60).ToString("0") + ":" + Mathf.Floor(ROOT.timeLEFT % 60).ToString("00");
            }

            //have to stop the time on the timeleft if the game has completed
            if (ROOT.GAMECOMPLETED == 0)
            {
                ROOT.timeLEFT -= Time.deltaTime;
            }

        }

        CHECKIFTIMEISUP();

    }





    void CHECKIFTIMEISUP()
    {

        // Only acts while gas is on; otherwise time stays at or below zero and this is checked
        // every frame.
        if (ROOT.timeLEFT <= 0 && done == false && ROOT.GAMECOMPLETED == 0) //when time is up


        {


            if (ROOT.GASON == 1)
            {
                // Adds the full timeTOTAL to the total-time record each time the air runs out.
                ROOT.totaltime = ROOT.totaltime + ROOT.timeTOTAL;

                print("TIME ADDED AT BREATH RUN OUT = " + ROOT.totaltime);

                CancelInvoke("RESETBURNER"); // stop the game reset if the time on the breath has run out. 

                done = true;
                ROOT.timeLEFT = 0f;
                GetComponent<Text>().text = "0:00";
                print("TIME IS UP!!!!!!!!!!!!!!!");
                ROOT.setMOVE(false);
                // Refills the clock, which also stops this block from running again next frame.
                ROOT.timeLEFT = ROOT.timeTOTAL;


                ROOT.RESETPLAYERANDBURNER();

                // Clearing these lets the middle and end sounds play again in the new countdown.
                middle = false;
                end = false;

                AUDIO.PLAYRANDOMINTRO();

                Animator burneranim = GameObject.Find("burner").GetComponent<Animator>();

                if (!burneranim.GetBool("isattacking"))
                {

                    ROOT.SAVELIVES();

                }



                AMBIENTSOURCE.clip = AMBIENTLOOP;
                AMBIENTSOURCE.Play();


                // Shows the reset screen only if no copy of it already exists.
                if (GameObject.Find("LEVELRESET(Clone)") == null)
                {
                    ROOT.SHOWUI("LEVELRESET");
                }

                done = false;


            }






        }

        // Fires once when 60 seconds or less remain; it fires at once if timeTOTAL is 60 or less.
        if (ROOT.timeLEFT <= 60  && middle == false) //when middle due
        {
            middle = true;
         
            print("PLAY MIDDLE SOUND!!!!!!!!!!!!!!!");
            AUDIO.PLAYRANDOMMIDDLE();




        }

        if (ROOT.timeLEFT <= 7 && end == false) //when end due
        {
            end = true;
            AMBIENTSOURCE.Stop();

            print("PLAY END SOUND!!!!!!!!!!!!!!!");
            AUDIO.PLAYENDFX();




        }


    }


}
