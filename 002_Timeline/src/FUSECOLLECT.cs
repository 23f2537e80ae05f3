/*
 * Collects one of four fuses while a press is active and the mouse is not. The fuse is chosen by
 * matching its ID to the name ROOT reports under the cursor. Each collected fuse adds one to
 * ROOT.fusesgot.
 */
using UnityEngine;

public class FUSECOLLECT : MonoBehaviour {

	globalvars ROOT;
	audiomanager AUDIO;
	
	public int ID;
	
	
	void Start () {
		
	ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();	
	AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		
	}
	
	
	void Update () {
		
		if(ROOT.PRESSING==1 && !ROOT.mouseactive) // Pressing
		{

			
			if(ROOT.LOOKINGAT=="fuseCOLLECT1" && ID==1)
			{
				ROOT.fusesgot+=1;
				// Destroy takes effect at the end of the frame, so the click still plays and this
				// fuse is never counted twice.
				Destroy(gameObject);
				AUDIO.playCLICK();
			
			}
			else if(ROOT.LOOKINGAT=="fuseCOLLECT2" && ID==2)
			{
				ROOT.fusesgot+=1;
				Destroy(gameObject);
				AUDIO.playCLICK();
			}
			else if(ROOT.LOOKINGAT=="fuseCOLLECT3" && ID==3)
			{
				ROOT.fusesgot+=1;
				Destroy(gameObject);
				AUDIO.playCLICK();
			}
			else if(ROOT.LOOKINGAT=="fuseCOLLECT4" && ID==4)
			{
				ROOT.fusesgot+=1;
				Destroy(gameObject);
				AUDIO.playCLICK();
			}
	
		}	
	
	
	}
}
