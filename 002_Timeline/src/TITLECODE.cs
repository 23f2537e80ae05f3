/*
 * Start and Update are both empty, so the component gives its object no behaviour.
 */
using UnityEngine;

public class TITLECODE : MonoBehaviour
{
	void Start () {
		
	}
	
	void Update ()
    {
		
	}
}
