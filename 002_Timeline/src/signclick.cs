/*
 * Drops the sign once at least four screws have been counted in ROOT.screwsdone and the player
 * clicks on "thesign". It sets the Animator bool "signdropped" and ROOT.signdone to 1.
 * PLAYBANGCLANG is public so something outside this class can trigger the clang sound.
 */
using UnityEngine;

public class signclick : MonoBehaviour
{

	void Start ()
    {
        ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
        signanim = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	public void Update ()
    {
		
         if (ROOT.PRESSING == 1 && dropped == 0 && ROOT.screwsdone >= 4 && ROOT.LOOKINGAT == "thesign")
            {
                print("SIGN CLICKED");

                // The dropped flag makes the drop happen only once, even though the other
                // conditions stay true on later clicks.
                dropped = 1;

                print("SIGN DROPPED");

                signanim.SetBool("signdropped", true);
ROOT.signdone = 1;

               }
        }
       
        //PLAY BANGCLANG
        public void PLAYBANGCLANG()
            {
                // Uses the AUDIO reference from Start, so it only works after Start has run.
                AUDIO.playBANGCLANG();
            }

       
        
        
       //SCRIPTS REFS
       private globalvars ROOT;
       private audiomanager AUDIO;
    public Animator signanim;
       private int dropped;
    }
