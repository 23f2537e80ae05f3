/*
 * Opens like a one-shot sliding door, but only while ROOT.DOOR1LOCKED is 0; entering while locked
 * leaves dooropen false, so a later entry can still open it.
 */
using UnityEngine;

public class opendoor1 : MonoBehaviour {

    audiomanager AUDIO;
    globalvars ROOT;
    public bool dooropen;
    public float Ymoveby;
    public float time;

    // Use this for initialization
    void Start () {
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        // Clears any dooropen value set in the Inspector.
        dooropen = false;
    }

    void OnTriggerEnter(Collider other)
    {

        if (dooropen == false)
        {
            if (other.gameObject.tag == "Player")
            {
                if(ROOT.DOOR1LOCKED == 0)
                {
                    dooropen = true;
                    iTween.MoveBy(this.gameObject, iTween.Hash("y", Ymoveby, "time", time, "easetype", "linear"));
                    AUDIO.playDOOROPEN1();
                }  

            }
        }
    }
}
