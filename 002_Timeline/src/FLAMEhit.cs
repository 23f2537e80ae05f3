/*
 * Kills the player on entering this trigger while ROOT.ALIVE is 1 and the burner's "isattacking"
 * flag is false. It then saves lives, shows the fire-reset UI, stops movement and resets player
 * and burner. RESET re-arms everything after 0.5 seconds.
 */
using UnityEngine;

public class FLAMEhit : MonoBehaviour {
	globalvars ROOT;
	audiomanager AUDIO;
	
	private int completed;
	private Animator anim;
	
	void Start () {
		
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		anim = GameObject.Find("burner").GetComponent<Animator>();
	}
	
		
	void OnTriggerEnter(Collider other)
	{
		
		if (other.tag=="Player" && completed==0 && ROOT.ALIVE==1 && anim.GetBool("isattacking") != true )				///  Trigger
		{
			ROOT.ALIVE = 0;
			// Together with ALIVE = 0, this blocks a second death until RESET runs. RESET also
			// refills timeLEFT from timeTOTAL.
			completed=1;
			
			ROOT.SAVELIVES();
			
			ROOT.SHOWUI("LEVELRESETFIRE");
			AUDIO.playFIREDAMAGE();
			print("FLAMING DEATH AAAAAHHHHHHHHHHHHHHHHHHH!!!!!!!!!!!!!!!");
			ROOT.setMOVE(false);
			
			ROOT.RESETPLAYERANDBURNER();
			
			Invoke("RESET", 0.5f);
		}
			
			
	}
	
	
	void RESET()
	{
		ROOT.ALIVE = 1;
		completed=0;
		ROOT.timeLEFT = ROOT.timeTOTAL;
	}
	
}
