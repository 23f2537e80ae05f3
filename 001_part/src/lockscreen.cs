/*
 * An empty Unity component; its constructor and Main are both empty.
 */
using UnityEngine;

[System.Serializable]
public class lockscreen : MonoBehaviour {
	

	

	public lockscreen ()
	{
	
	}
	
	
	public virtual void Main () {
		
	
	
	}
	
	

    
}
