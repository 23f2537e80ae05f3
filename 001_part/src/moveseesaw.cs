/*
 * Rocks the object about z each FixedUpdate by movespeed degrees. It reverses once the rotation
 * quaternion's z component passes startpos plus or minus max, which Main sets to 0.2.
 */
using UnityEngine;

[System.Serializable]
public class moveseesaw : MonoBehaviour
{
	public float max;
	public float movespeed;
	
	private int direction = 1;
	private float startpos;
	
	public virtual void FixedUpdate() 
	{
	    if(transform.rotation.z < startpos+max && direction == 1){
	    	transform.Rotate(0, 0, movespeed);
	    } else {
	    	direction = 0;
	    }
	 
	    if(transform.rotation.z > startpos-max && direction == 0){
	    	transform.Rotate(0, 0, -movespeed);
	    } else {
	    	direction = 1;
	    }
	}
	
	public virtual void Main ()
	{
		max= 0.2f;
		movespeed= 0.5f;
		startpos= transform.rotation.z;
	}
}
