/*
 * Start finds SPARK1 to SPARK4, turns them off and silences the AudioSource. GameObject.Find only
 * finds active objects, so the sparks must be active in the scene when Start runs. When
 * ROOT.GENERATORON becomes 1, the first frame turns the sound on, shows a message and turns the
 * sparks on so they can be repaired. After that, the turbine spins every frame.
 */
using UnityEngine;

public class turbineturn : MonoBehaviour {

    /// <summary>
    /// A one-shot flag, so the sound, the message and the sparks are turned on once and not every
    /// frame.
    /// </summary>
    private int soundon;
    //DISABLED SPARKS
    GameObject spark1, spark2, spark3, spark4;

	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
        spark1 = GameObject.Find("SPARK1");
        spark1.SetActive(false);
        spark2 = GameObject.Find("SPARK2");
        spark2.SetActive(false);
        spark3 = GameObject.Find("SPARK3");
        spark3.SetActive(false);
        spark4 = GameObject.Find("SPARK4");
        spark4.SetActive(false);
        GetComponent<AudioSource>().enabled = false;
    }

	
	void Update ()
    {
	if (ROOT.GENERATORON == 1)
        {
            if (soundon == 0)
            {
                soundon = 1;
                //TURN SOUND ON
                GetComponent<AudioSource>().enabled = true;

                ROOT.SHOWMESSAGE(3, "GENERATOR IS UP AND RUNNING.");
                //TURN SPARKS ON
                spark1.SetActive(true);
                spark2.SetActive(true);
                spark3.SetActive(true);
                spark4.SetActive(true);

            }
            // 300 degrees a second about local z, about 50 turns a minute, and it keeps the same
            // speed whatever the frame rate.
            transform.Rotate(0f, 0f, 300f * Time.deltaTime);
        }
    }
     //SCRIPTS REFS
    private globalvars ROOT;
    private audiomanager AUDIO;
}
