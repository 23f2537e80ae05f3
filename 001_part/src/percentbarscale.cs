/*
 * No logic is present here; Main, its only member, is empty.
 */
using UnityEngine;

[System.Serializable]
public class percentbarscale : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
