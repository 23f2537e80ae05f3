/*
 * Turns a click on the lift switch into a lift move. Update checks the input and game state, PRESS
 * tells the parent liftcontroller and animates the button, and UNPRESS clears the pressed lock
 * four seconds later.
 */
using UnityEngine;

[System.Serializable]
public class liftswitchpressed : MonoBehaviour {
	
	private globalvars ROOT;
	private audiomanager AUDIO;
	
	
	

	public int SWITCHID;

	public bool pressed;




	
	public liftswitchpressed ()
	{

	}
	
	
	
	public virtual void Update()
	{
	
	// Acts only on a Fire1 press while the mouse is inactive and mode is 1, when ROOT reports
	// LIFTSWITCH as looked at and SWITCHID is 1.
	if (Input.GetButtonDown("Fire1") && !ROOT.mouseactive)
	{	
		if (!pressed && ROOT.itemMODE == 1)
		{	
			if (ROOT.LOOKINGAT == "LIFTSWITCH" && SWITCHID == 1)
			{
				ROOT.TAKEOBJECT();
				
				PRESS();
				// Blocks repeat presses until UNPRESS runs four seconds later.
				pressed = true;
				Invoke("UNPRESS", 4);
				
			}
		}
	}
	
	}
	

	public virtual void PRESS ()
	{
		transform.parent.GetComponent<liftcontroller>().SendMessage("SWITCHPRESSED");
		iTween.MoveBy(gameObject, iTween.Hash("z", -0.08f, "time", 0.1f, "easetype", "Linear"));
		// Delayed by 0.1 s, this tween moves the button back out after the first pushes it in, so
		// it ends where it started.
		iTween.MoveBy(gameObject, iTween.Hash("z", 0.08f, "time", 0.1f, "delay", 0.1f, "easetype", "Linear"));
	
	}
	
	public virtual void UNPRESS ()
	{
		pressed = false;
	}



	
	public virtual void Main ()
	{
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		pressed = false;
		
	}
	

    
}
