using System;
using UnityEngine;

[Serializable]
public class aimatmouse : MonoBehaviour
{
	public globalvars ROOT;

	Ray ray;

	RaycastHit hit;

	/// <summary>
	/// Casts the ray from the main camera through the mouse each frame; the collider it hits is
	/// what the player looks at, and nothing hit clears both.
	/// </summary>
	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
			ROOT.LOOKINGAT = hit.collider.name;
			ROOT.HITOBJECT = hit.collider.gameObject;
		}
		else
		{
			ROOT.LOOKINGAT = string.Empty;
			ROOT.HITOBJECT = null;
		}
	}

	public virtual void Main()
	{
		ROOT = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
	}
}
