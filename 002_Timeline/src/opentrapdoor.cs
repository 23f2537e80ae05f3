/*
 * Opens the trapdoor once, on the first frame where ROOT reports PRESSING as 1 while LOOKINGAT is
 * "trapdoor", by playing a door sound and rotating this object.
 */
using UnityEngine;

public class opentrapdoor : MonoBehaviour {

    globalvars ROOT;
    audiomanager AUDIO;
    int done;

	// Use this for initialization
	void Start () {

        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();

    }
	

    public void Update()
    {
        if (ROOT.PRESSING == 1)
        {
            if (done == 0)
            {
                if (ROOT.LOOKINGAT == "trapdoor")
                {
                    // Set first so later frames with the press still held do not rotate it again.
                    done = 1;

                    print("OPEN TRAP DOOR");

                    AUDIO.playDOOROPEN();

                    // iTween reads RotateBy amounts as fractions of a full turn, so -0.25 is a
                    // quarter turn.
                    iTween.RotateBy(this.gameObject, iTween.Hash("y", -0.25f, "time", 1f, "easetype", "Linear"));

                }
            }
        }
    }
}
