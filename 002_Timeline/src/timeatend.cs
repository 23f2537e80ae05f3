/*
 * On start, adds this stage's time to ROOT.totaltime and grants any awards it has earned, then
 * shows the total every frame as minutes and seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeatend : MonoBehaviour
{
	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        //ADD TIME TAKEN
        ROOT.totaltime += (ROOT.timeTOTAL-ROOT.timeLEFT) + 1f;
        // The time added is timeTOTAL minus ROOT.timeLEFT, plus 1, so with 45 of 120 left it adds
        // 76 seconds.
        print("TOTAL TIME IN SECONDS AT END " + ROOT.totaltime);

        //award 1
        if (ROOT.AWARD1GOT == 0 && ROOT.totaltime <= 720f && ROOT.crystalsgot >= 10)
        {
            // Award 1 needs a total of 12 minutes or less and at least 10 crystals. Award 2 needs
            // 8 minutes or less and fewer than 2 lives used. Each is given only if it wasn't
            // already got.
            ROOT.AWARD1();
        }
         //award 2
        if (ROOT.AWARD2GOT == 0 && ROOT.totaltime <= 480f && ROOT.livesused < 2)
        {
            ROOT.AWARD2();
        }
        
    }
	/// <summary>
	/// A total of 125.7 seconds shows as "2:05", because the seconds are floored and padded to two
	/// digits.
	/// </summary>
	void Update ()
    {
        //display time taken as mins and seconds
        gameObject.GetComponent<Text>().text = "TOTAL TIME TAKEN " + Mathf.Floor(ROOT.totaltime / 60).ToString("0") + ":" + Mathf.Floor(ROOT.totaltime % 60).ToString("00");
	}
     //SCRIPTS REFS
    private globalvars ROOT;
}
