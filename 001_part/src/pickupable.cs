/*
 * All three methods are empty; pickup code checks the Pickupable tag instead.
 */
using UnityEngine;

[System.Serializable]
public class pickupable : MonoBehaviour
{
	public virtual void Start()
	{
	} 
	
	public virtual void Update ()
	{
	}
	
	public virtual void Main ()
	{
	}
}
