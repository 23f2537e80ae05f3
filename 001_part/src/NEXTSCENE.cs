/*
 * Does nothing as written; Main is its only method and is empty.
 */
using UnityEngine;

[System.Serializable]
public class NEXTSCENE : MonoBehaviour
{
	public virtual void Main ()
	{
			
	}
}
