/*
 * Grows the object from flat x and z scale to its set scale over ten seconds.
 */
using UnityEngine;

[System.Serializable]
public class puddlegrow : MonoBehaviour
{
	public virtual void Main ()
	{
		iTween.ScaleFrom(gameObject, iTween.Hash("scale", new Vector3(0, 1, 0), "time", 10, "easetype", "easeOutCubic"));
	}
}
