/*
 * Runs one of four fuse-box stations, selected by ID, in a three-step puzzle driven by the name
 * ROOT reports under the cursor while a press is active. Each station first has its door (fdoorN)
 * swung open, then takes one fuse from the shared ROOT.fusesgot count, then lets its switch be
 * thrown once its fuse is in. Progress lives in ROOT's fuseNdone and fuseswitchNdone flags, so
 * every station sees it. Once all four switches are thrown, each station's Update calls
 * ROOT.OPENDOOR for door3 on every frame that PRESSING is 1.
 */
using UnityEngine;

public class FUSEBOX : MonoBehaviour {

	globalvars ROOT;
	audiomanager AUDIO;
	
	GameObject FUSE;
	public int ID;
	
	/// <summary>
	/// Per-station flag: set to 1 when this station's door opens, so the swing plays only once.
	/// </summary>
	private int dooropen;
	
	void Start () {
	
	ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
	AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();	
		
	// The fuse model is a child of this box, hidden at start and shown only when a fuse is placed
	// here.
	FUSE = gameObject.transform.Find("fuse").gameObject;
    FUSE.SetActive(false);
		
	}
	
	
	
	void SHOWTRIPPED()
	{
		ROOT.SHOWMESSAGE(3, "FUSEBOX TRIPPED");
	}
	
	void SHOWPLACED()
	{
		ROOT.SHOWMESSAGE(3, "FUSE IN POSITION");
	}
	
	
		
	void Update () {
		
		if(ROOT.PRESSING==1 && !ROOT.mouseactive) // Pressing
		{
		
			// Both the looked-at name and this station's ID must match. Every station runs this
			// Update, so only the station that owns fdoorN reacts to it.
			if(ROOT.LOOKINGAT=="fdoor1" && ID==1 && dooropen==0) ////////////////////////// DOORS
			{
				
			dooropen=1;
				
				AUDIO.playSWITCH1();
	            // iTween's RotateBy treats 0.4 as a fraction of a full turn, i.e. 144 degrees over
	            // 0.25 seconds.
	            iTween.RotateBy(gameObject.transform.Find("doorpivot").gameObject, iTween.Hash("y", 0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
				
				GameObject.Find("fdoor1").GetComponent<BoxCollider>().enabled=false;
			
			}
			else if(ROOT.LOOKINGAT=="fdoor2" && ID==2 && dooropen==0)
			{
				
			dooropen=1;
				
				AUDIO.playSWITCH1();
	            iTween.RotateBy(gameObject.transform.Find("doorpivot").gameObject, iTween.Hash("y", 0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
				
				GameObject.Find("fdoor2").GetComponent<BoxCollider>().enabled=false;
			
			}
			else if(ROOT.LOOKINGAT=="fdoor3" && ID==3 && dooropen==0)
			{
				
			dooropen=1;
				
				AUDIO.playSWITCH1();
	            iTween.RotateBy(gameObject.transform.Find("doorpivot").gameObject, iTween.Hash("y", 0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
				
				GameObject.Find("fdoor3").GetComponent<BoxCollider>().enabled=false;
			
			}
			else if(ROOT.LOOKINGAT=="fdoor4" && ID==4 && dooropen==0)
			{
				
			dooropen=1;
				
				AUDIO.playSWITCH1();
	            iTween.RotateBy(gameObject.transform.Find("doorpivot").gameObject, iTween.Hash("y", 0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
				
				GameObject.Find("fdoor4").GetComponent<BoxCollider>().enabled=false;
			
			}
		
		
			

			
			// Any collected fuse fits any box. With fusesgot at 2, placing one in box 3 sets
			// fuse3done to 1 and leaves fusesgot at 1. With fusesgot at 0, nothing happens.
			if(ROOT.LOOKINGAT=="fusebox1" && ID==1 && ROOT.fuse1done==0 && ROOT.fusesgot>0)
			{
				ROOT.fuse1done=1;
				ROOT.fusesgot-=1;
				AUDIO.playCLICK();
				FUSE.SetActive(true);
				SHOWPLACED();
			}	
			else if(ROOT.LOOKINGAT=="fusebox2" && ID==2 && ROOT.fuse2done==0 && ROOT.fusesgot>0)
			{
				ROOT.fuse2done=1;
				ROOT.fusesgot-=1;
				AUDIO.playCLICK();
				FUSE.SetActive(true);
				SHOWPLACED();
			}
			else if(ROOT.LOOKINGAT=="fusebox3" && ID==3 && ROOT.fuse3done==0 && ROOT.fusesgot>0)
			{
				ROOT.fuse3done=1;
				ROOT.fusesgot-=1;
				AUDIO.playCLICK();
				FUSE.SetActive(true);
				SHOWPLACED();
			}
			else if(ROOT.LOOKINGAT=="fusebox4" && ID==4 && ROOT.fuse4done==0 && ROOT.fusesgot>0)
			{
				ROOT.fuse4done=1;
				ROOT.fusesgot-=1;
				AUDIO.playCLICK();
				FUSE.SetActive(true);
				SHOWPLACED();
			}

			
			
			
			// A switch can only be thrown after its own box holds a fuse. The done flag stops the
			// slide and buzz from repeating.
			if(ROOT.LOOKINGAT=="fswitch1" && ID==1 && ROOT.fuseswitch1done==0 && ROOT.fuse1done==1)
			{
				ROOT.fuseswitch1done=1;
				SHOWTRIPPED();
				AUDIO.playSWITCHBUZZ();
				
				iTween.MoveBy(gameObject.transform.Find("fswitch1").gameObject, iTween.Hash("z", -0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
			}	
			else if(ROOT.LOOKINGAT=="fswitch2" && ID==2 && ROOT.fuseswitch2done==0 && ROOT.fuse2done==1)
			{
				ROOT.fuseswitch2done=1;
				SHOWTRIPPED();
				AUDIO.playSWITCHBUZZ();
				
				iTween.MoveBy(gameObject.transform.Find("fswitch2").gameObject, iTween.Hash("z", -0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
			}
			else if(ROOT.LOOKINGAT=="fswitch3" && ID==3 && ROOT.fuseswitch3done==0 && ROOT.fuse3done==1)
			{
				ROOT.fuseswitch3done=1;
				SHOWTRIPPED();
				AUDIO.playSWITCHBUZZ();
				
				iTween.MoveBy(gameObject.transform.Find("fswitch3").gameObject, iTween.Hash("z", -0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
			}
			else if(ROOT.LOOKINGAT=="fswitch4" && ID==4 && ROOT.fuseswitch4done==0 && ROOT.fuse4done==1)
			{
				ROOT.fuseswitch4done=1;
				SHOWTRIPPED();
				AUDIO.playSWITCHBUZZ();
				
				iTween.MoveBy(gameObject.transform.Find("fswitch4").gameObject, iTween.Hash("z", -0.4f,
				"time", 0.25f,
				"easetype", "Linear"
				));
			}
			
			
			
			
			if(ROOT.fuseswitch1done==1 && ROOT.fuseswitch2done==1 && ROOT.fuseswitch3done==1 && ROOT.fuseswitch4done==1){
				

				print("OPEN DOOR");
				
				ROOT.OPENDOOR(3, "door3", 2.5f);
				 
			}
			
			
			
		}
		
		
	}
}
