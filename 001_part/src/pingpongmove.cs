/*
 * Moves the object back and forth along each enabled axis with iTween. For each of X, Y, Z that is
 * set, Main first asks for an instant move of -distance. It then asks for an endless linear
 * pingPong move of +distance, taking timetomove seconds per leg.
 */
using UnityEngine;

[System.Serializable]
public class pingpongmove : MonoBehaviour
{
	public bool X;
	public bool Y;
	public bool Z;
	public float timetomove;
	public float distance;
	
	/// <summary>
	/// This is iTween's oncomplete target; its body is empty, so finishing a leg triggers nothing.
	/// </summary>
	public virtual void changeDirection()
	{
	
	}
	
	public virtual void Main ()
	{
		if(X == true)iTween.MoveBy(gameObject, iTween.Hash("x", -distance, "time", 0));
		if(Y == true)iTween.MoveBy(gameObject, iTween.Hash("y", -distance, "time", 0));
		if(Z == true)iTween.MoveBy(gameObject, iTween.Hash("z", -distance, "time", 0));
		
		if(X == true)iTween.MoveBy(gameObject, iTween.Hash("x", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		if(Y == true)iTween.MoveBy(gameObject, iTween.Hash("y", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		if(Z == true)iTween.MoveBy(gameObject, iTween.Hash("z", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
	}
}
