/*
 * An empty Unity component whose constructor and Main contain no code.
 */
using UnityEngine;

[System.Serializable]
public class level2CONTROL : MonoBehaviour {
	
	
	
	public level2CONTROL ()
	{

	}


	
	public virtual void Main ()
	{
		
		
	}
	
	
}
