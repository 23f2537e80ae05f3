/*
 * Raises the shared isTOUCHING flag on ROOT's globalvars when this collider starts a collision,
 * and clears it when a contact ends.
 */
using System;
using UnityEngine;

[Serializable]
public class armtouching : MonoBehaviour
{
	public globalvars global;

	public virtual void OnCollisionEnter(Collision col)
	{
		global.isTOUCHING = 1;
		print("touching = " + col.gameObject.name);
	}

	public virtual void OnCollisionExit()
	{
		global.isTOUCHING = 0;
		print("touch STOPPED");
	}

	public virtual void Main()
	{
		global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
	}
}
