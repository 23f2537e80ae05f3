/*
 * Main schedules this GameObject, with its particles, for destruction two seconds later.
 */
using UnityEngine;

[System.Serializable]
public class particleDestroyer : MonoBehaviour
{
	public virtual void Main ()
	{
		Destroy(gameObject, 2);
	}
}
