/*
 * Starts an endless iTween back-and-forth along one axis, taken from the first true flag of xdir,
 * ydir, zdir. Each leg moves pusherdistance from the start over pusherspeed seconds with
 * ease-in-out.
 */
using UnityEngine;

[System.Serializable]
public class moveobject : MonoBehaviour
{
	public bool xdir;
	public bool ydir;
	public bool zdir;
	public float pusherdistance;
	public float pusherspeed;
	
	private int pusherdirection;
	
	public virtual void Awake()
	{
		if(xdir){
			iTween.MoveBy(gameObject, iTween.Hash("x", pusherdistance, "time", pusherspeed, "easetype", "easeInOutQuad", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}else if(ydir){
			iTween.MoveBy(gameObject, iTween.Hash("y", pusherdistance, "time", pusherspeed, "easetype", "easeInOutQuad", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}else if(zdir){
			iTween.MoveBy(gameObject, iTween.Hash("z", pusherdistance, "time", pusherspeed, "easetype", "easeInOutQuad", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
	}
	
	/// <summary>
	/// iTween calls this as each leg completes; it flips pusherdirection between 0 and 1, which
	/// nothing else here reads.
	/// </summary>
	public virtual void changeDirection()
	{
		if(pusherdirection==0){
			pusherdirection=1;
		}else{
			pusherdirection=0;
		}
		if(pusherdirection==0){
		}
	}
	
	public virtual void Main ()
	{
		pusherdirection= 0;
	}
}
