/*
 * Slides this object up or down by Ymoveby over time seconds and plays a door sound the first time
 * a Player-tagged collider enters its trigger; dooropen stops any repeat.
 */
using UnityEngine;

public class opendoor : MonoBehaviour {

    audiomanager AUDIO;
    public bool dooropen;
    public float Ymoveby;
    public float time;

	// Use this for initialization
	void Start () {
        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }

    void OnTriggerEnter(Collider other)
    {

        if (dooropen == false)
        {
            if (other.gameObject.tag == "Player")
            {
                dooropen = true;
                iTween.MoveBy(this.gameObject, iTween.Hash("y", Ymoveby, "time", time, "easetype", "linear"));
                AUDIO.playDOOROPEN1();

            }
        }
    }
}
