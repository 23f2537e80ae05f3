/*
 * Destroys its own GameObject in Start, so the object is gone after its first frame.
 */
using UnityEngine;

public class destroyonload : MonoBehaviour {

	void Start () {
		
		Destroy(gameObject);
		
	}
	
}
