/*
 * An empty Unity component; its constructor and Main have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class levelcontrol : MonoBehaviour {
	
	
	
	public levelcontrol ()
	{

	}


	
	public virtual void Main ()
	{
		
		
	}
	
	
}
