/*
 * Moves the object between two local heights, amount apart, over time seconds. objectmode is 0
 * when down, 1 when up and 2 while moving. UP and DOWN answer the messages pressurepad sends,
 * while RUN toggles.
 */
using UnityEngine;

[System.Serializable]
public class moveupmovedown : MonoBehaviour
{
	private int objectmode;
	public float amount;
	public float time;
	
	public virtual void RUN()
	{
		if(objectmode==0){
			// For example, with amount 2 and time 1 from mode 0, the object rises 2 units and sits
			// in mode 2 for one second, then switches to mode 1; calls during mode 2 are dropped.
			iTween.MoveBy(gameObject, iTween.Hash("y", amount, "islocal", true, "time", time, "easetype", "easeOutExpo"));
			objectmode = 2;
			Invoke("setmode1", time);
		}else if(objectmode==1){
			iTween.MoveBy(gameObject, iTween.Hash("y", -amount, "islocal", true, "time", time, "easetype", "easeOutExpo"));
			objectmode = 2;
			Invoke("setmode0", time);
		}
	}
	
	public virtual void setmode0 ()
	{
		objectmode= 0;
	}
	
	public virtual void setmode1 ()
	{
		objectmode= 1;
	}
	
	public virtual void UP()
	{
		if(objectmode==0){
			iTween.MoveBy(gameObject, iTween.Hash("y", amount, "islocal", true, "time", time, "easetype", "easeOutExpo"));
			objectmode = 2;
			Invoke("setmode1", time);
		}
	}
	
	public virtual void DOWN()
	{
		if(objectmode==1){
			iTween.MoveBy(gameObject, iTween.Hash("y", -amount, "islocal", true, "time", time, "easetype", "easeOutExpo"));
			objectmode = 2;
			Invoke("setmode0", time);
		}
	}
	
	public virtual void Main ()
	{

	}
}
