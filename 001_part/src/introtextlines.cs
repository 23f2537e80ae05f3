/*
 * An empty Unity component; both its constructor and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class introtextlines : MonoBehaviour {
	
	
	

	public introtextlines ()
	{
	
	}
	
		
	
	public virtual void Main () {

	
	}
	
	

    
}
