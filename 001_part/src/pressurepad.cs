/*
 * The pad sinks when an object tagged Pickupable enters its trigger and rises when one leaves, and
 * it tells targetOBJECT to move the opposite way. LOWER snaps the pad to local y loweramount at
 * once and sends UP. RAISE moves it to upperamount over half a second and sends DOWN.
 */
using UnityEngine;

[System.Serializable]
public class pressurepad : MonoBehaviour
{
	public GameObject targetOBJECT;	//THE OBJECT THAT GETS THE UP/DOWN MESSAGES
	public float loweramount;		//LOCAL Y TO MOVE TO WHEN PRESSUREPAD IS PRESSED DOWN
	public float upperamount;		//LOCAL Y TO MOVE TO WHEN PRESSUREPAD IS RAISED BACK UP
	public bool change;
	
	private bool platedown= false;
	
	
	/// <summary>
	/// GameObject.Find returns only active objects, so the message goes out only while an active
	/// object with the target's name exists. Strings other than "up" or "down" send nothing.
	/// </summary>
	public virtual void RUN(string direction)//moves the target object
	{
		//if the targeted object exists
		if(targetOBJECT!=null && GameObject.Find(targetOBJECT.name)!=null){
			//RUN THE TARGETOBJECTS CODE
			if(direction=="up"){
				targetOBJECT.SendMessage("UP");
			}
			
			if(direction=="down"){
				targetOBJECT.SendMessage("DOWN");
			}
		}
	}
	
	
	public virtual void OnTriggerExit(Collider theCollision)
	{
		if(theCollision.gameObject.tag == "Pickupable") {
			platedown= false;
			RAISE();
		}
	}
	
	
	public virtual void OnTriggerEnter(Collider theCollision){
		if(theCollision.gameObject.tag == "Pickupable") {
			platedown= true;
			LOWER();
		}
	}
	
	
	public virtual void LOWER() 
	{
		print("LOWERING PAD");
		iTween.MoveTo(gameObject, iTween.Hash("y", loweramount, "islocal", true, "time", 0, "easetype", "Linear"));
		RUN("up");
	}
	
	
	public virtual void RAISE() 
	{
		print("RAISING PAD");
		iTween.MoveTo(gameObject, iTween.Hash("y", upperamount, "islocal", true, "time", 0.5f, "easetype", "Linear"));
		RUN("down");
	}
	
	
	public virtual void Main ()
	{
		platedown= false;
	}
}
