/*
 * Performs nothing; the class holds only an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class pc1clicked : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
