/*
 * Removes its own GameObject in Start, the first frame it is enabled.
 */
using UnityEngine;

[System.Serializable]
public class onloaddestroy : MonoBehaviour
{
	public virtual void Start()
	{
		Destroy(gameObject);
	}
	
	public virtual void Main ()
	{
	}
}
