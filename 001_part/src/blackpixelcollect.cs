/*
 * Attaches as a component and does nothing when its Main runs.
 */
using System;
using UnityEngine;

[Serializable]
public class blackpixelcollect : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
