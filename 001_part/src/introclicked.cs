/*
 * An empty Unity component whose constructor and Main have no statements.
 */
using UnityEngine;

[System.Serializable]
public class introclicked : MonoBehaviour {
	

	public introclicked ()
	{
	
	}
	
	
	public virtual void Main () {
		
	
	
	}
	
	

    
}
