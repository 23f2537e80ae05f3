/*
 * Contains no behaviour, since its single method Main is empty.
 */
using UnityEngine;

[System.Serializable]
public class opendoor1 : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
