/*
 * The first time an object tagged Player enters the trigger, slides the door along y by Ymoveby at
 * constant speed over time seconds. It also plays the door sound from the audiomanager on ROOT.
 */
using UnityEngine;

[System.Serializable]
public class opendoor : MonoBehaviour
{
	public audiomanager AUDIO;
	public bool dooropen;		//IS THE DOOR OPEN? (IF SO, DONT OPEN IT AGAIN)
	public float Ymoveby;		//HOW FAR TO MOVE THE DOOR ALONG Y
	public float time;			//TIME TO MOVE DOOR
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// The dooropen latch makes later entries do nothing; only Main clears it.
		if(!dooropen && other.gameObject.tag == "Player"){
			dooropen= true;
			iTween.MoveBy(gameObject, iTween.Hash("y", Ymoveby, "time", time, "easetype", "linear"));
			AUDIO.playDOOROPEN1();
		}
	}
	
	public virtual void Main ()
	{
		AUDIO= GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager;
		
		dooropen= false;
	}
}
