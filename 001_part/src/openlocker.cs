/*
 * An empty component: Main has no body and nothing else exists.
 */
using UnityEngine;

[System.Serializable]
public class openlocker : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
