/*
 * Loads the saved "MOUSESPEED" preference, which is 1 if none was saved, and shows it.
 * SETMOUSESPEED steps the speed through 0.5, 1, 1.5 and 2 and back to 0.5, writing each value to
 * ROOT.MOUSESPEED and to PlayerPrefs. Start only displays the saved value and doesn't write it
 * into ROOT.
 */
using UnityEngine;
using UnityEngine.UI;

public class setmousespeed : MonoBehaviour {

    private void Start () {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        SPEEDTEXT = gameObject.GetComponent<Text>();
        speed = PlayerPrefs.GetFloat("MOUSESPEED", 1f);
        print("MOUSESSPEED = " + speed);
        counter = speed;
        SPEEDTEXT.text = "MOUSE SPEED = " + counter;
    }
	public void SETMOUSESPEED () {
        // For example, 1.5 gives 2 and 2 gives 0.5. A saved value such as 1.2 gives 1.7 and then
        // 0.5.
        if (counter <= 1.5f)
        {
            counter = counter + 0.5f;
        }
        else
        {
            counter = 0.5f;
        }
        ROOT.MOUSESPEED = counter;
        PlayerPrefs.SetFloat("MOUSESPEED", counter);
        // Save writes the preference to storage straight away, so the value survives even if the
        // game doesn't quit cleanly.
        PlayerPrefs.Save();
        print("MOUSESSPEED = " + counter);
        SPEEDTEXT.text = "MOUSE SPEED = " + counter;
	}
     //USER VARS
    private float speed;
    private float counter;
     //SCRIPTS REFS
    private globalvars ROOT;
    private Text SPEEDTEXT;
}
