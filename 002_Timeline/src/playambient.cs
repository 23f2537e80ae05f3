/*
 * When the player enters this trigger, waits a random number of whole seconds, then plays one
 * sound picked by the flags and may set ROOT.STARTPOS.
 */
using UnityEngine;

public class playambient : MonoBehaviour {

    public int randomlow;
    public int randomhigh;

    public bool DONTDELETE;

    public bool AMBIENTMUSIC1;
    public bool AMBIENTMUSIC2;
    public bool WEIRDSOUND;
    public bool EVENTPOSITIVE;
    public bool EVENTPOSITIVE2;
    public bool EVENTNEGATIVE;
    public bool EVENTNEGATIVE2;

    public bool STARTPOS2;
    public bool STARTPOS3;

    globalvars ROOT;
    audiomanager SFX;

	// Use this for initialization
	void Start () {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
        SFX = GameObject.Find("ROOT").GetComponent<audiomanager>();
    }


    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            // With int arguments Random.Range excludes the upper bound, so randomlow 2 and
            // randomhigh 5 give a delay of 2, 3 or 4 seconds; each entry schedules its own call.
            Invoke("PLAYAMBIENT", Random.Range(randomlow, randomhigh));
        }

    }

    public void PLAYAMBIENT()
    {

                // Only the first true flag in this order plays, so with both AMBIENTMUSIC1 and
                // WEIRDSOUND set only ambience 1 is heard.
                if (AMBIENTMUSIC1 == true)
                {
                    SFX.playAMBIENCE1();
                    print("PLAY AMBIENT 1");
                }

                else if (AMBIENTMUSIC2 == true)
                {
                    SFX.playAMBIENCE2();
                    print("PLAY AMBIENT 2");
                }

                else if (WEIRDSOUND == true)
                {
                    SFX.playWEIRD();
                    print("PLAY WEIRD");
                }

                else if (EVENTPOSITIVE == true)
                {
                    SFX.playPOS();
                    print("PLAY POSITIVE 1");
                }

                else if (EVENTPOSITIVE2 == true)
                {
                    SFX.playPOS2();
                    print("PLAY POSITIVE 2");
                }

                else if (EVENTNEGATIVE == true)
                {
                    SFX.playNEG();
                    print("PLAY NEGATIVE 1");
                }

                else if (EVENTNEGATIVE2 == true)
                {
                    SFX.playNEG2();
                    print("PLAY NEGATIVE 2");
                }

                // The start position flags do not depend on the sound, and if both are set
                // STARTPOS ends at 3.
                if (STARTPOS2 == true)
                {
                    print("SET STARTPOS = 2");
                    ROOT.STARTPOS = 2;
                }

                if (STARTPOS3 == true)
                {
                    print("SET STARTPOS = 3");
                    ROOT.STARTPOS = 3;
                }

                // Unless DONTDELETE is set, the object is removed after its first playback, so the
                // trigger works once.
                if (DONTDELETE == false)
                {
                Destroy (this.gameObject);
                }
            }

        }
