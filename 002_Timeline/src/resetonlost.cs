/*
 * Remembers this object's starting position and rotation, then on any frame where it has fallen
 * below y -50 puts it back there and plays a pop sound.
 */
using UnityEngine;

public class resetonlost : MonoBehaviour {

    public audiomanager AUDIO;
    public Vector3 initialPOS;
    public Quaternion initialROT;

    // Use this for initialization
    void Start () {

        AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();

        initialPOS = this.gameObject.transform.position;
        initialROT = this.gameObject.transform.rotation;
    }
	
	// Update is called once per frame
	void Update () {

        if(this.gameObject.transform.position.y < -50 )
        {
            RESET();
        }
	
	}

    void RESET()
    {
        this.gameObject.transform.position = initialPOS;
        this.gameObject.transform.rotation = initialROT;
        AUDIO.playPOP();
    }
}
