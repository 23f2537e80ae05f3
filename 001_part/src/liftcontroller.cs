using UnityEngine;

/// <summary>
/// Moves this lift up and down by MOVEBY over TIME seconds. liftstate 0 is down and 1 is up.
/// </summary>
[System.Serializable]
public class liftcontroller : MonoBehaviour {
	
	private globalvars ROOT;
	private audiomanager AUDIO;


	private GameObject liftswitch;
	private bool liftmoving;
	
	private int liftstate;
	
	public float MOVEBY;
	public float TIME;

	
	public liftcontroller ()
	{

	}
	
	
	

	
	/// <summary>
	/// Ignored while the lift is moving; liftmoving is cleared only by the iTween completion
	/// callbacks MOVE1 and MOVE2. A press cancels the pending return down.
	/// </summary>
	public virtual void SWITCHPRESSED ()
	{
	
		print ("LIFT SWITCH PRESSED");
	
		if (liftmoving == false)
		{
			liftmoving = true;
			CancelInvoke("RESETLIFT");
		
			if(liftstate == 0)
			{
				liftstate = 1;
			
				iTween.MoveBy(gameObject, iTween.Hash("y", MOVEBY, "time", TIME, "easetype", "Linear", "oncomplete", "MOVE1", "oncompletetarget", gameObject));
				print("GOING UP");
			}
			else if (liftstate == 1)
			{
				liftstate = 0;
				
				iTween.MoveBy(gameObject, iTween.Hash("y", -MOVEBY, "time", TIME, "easetype", "Linear", "oncomplete", "MOVE2", "oncompletetarget", gameObject));
				print("GOING DOWN");
			}
			
			AUDIO.playLIFT4();
		}
	
	
	}
	
	/// <summary>
	/// Sends the lift back down five seconds after it reaches the top, unless a press moved it first
	/// (a press cancels it). It marks the lift moving, so presses wait for the descent to end.
	/// </summary>
	public virtual void RESETLIFT ()
	{
		if(liftstate == 1)
		{
		liftstate = 0;
		liftmoving = true;
				
		iTween.MoveBy(gameObject, iTween.Hash("y", -MOVEBY, "time", TIME, "easetype", "Linear", "oncomplete", "MOVE2", "oncompletetarget", gameObject));
		print("GOING DOWN");
		
			AUDIO.playLIFT4();
		
		}
	
	}
	
	
	/// <summary>
	/// Called by iTween once the upward move ends.
	/// </summary>
	public virtual void MOVE1()
	{
		liftmoving = false;
		print("LIFT MOVE UP COMPLETED");
		Invoke("RESETLIFT", 5);
	}
	
	public virtual void MOVE2()
	{
		liftmoving = false;
		print("LIFT MOVE DOWN COMPLETED");
	}
	
	

	public virtual void Main ()
	{
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		liftswitch = transform.Find("LIFTSWITCH").gameObject;
		liftstate = 0;
	}
	
	
}
