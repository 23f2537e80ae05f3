/*
 * An empty Unity component with an empty constructor and empty Main.
 */
using UnityEngine;

[System.Serializable]
public class level3CONTROL : MonoBehaviour {
	
	
	
	public level3CONTROL ()
	{

	}


	
	public virtual void Main ()
	{
		
		
	}
	
	
}
