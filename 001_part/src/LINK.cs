/*
 * An empty Unity component whose constructor and Main contain no statements.
 */
using UnityEngine;

[System.Serializable]
public class LINK : MonoBehaviour {
	

	

	public LINK ()
	{
	
	}
	
	
	public virtual void Main () {
		
	
	
	}
	
	

    
}
