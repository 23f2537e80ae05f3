/*
 * Each frame copies the world position of OBJECTTOSTICKTO onto this object; rotation and scale
 * stay its own.
 */
using UnityEngine;

[System.Serializable]
public class OBJECTposition : MonoBehaviour
{
	public GameObject OBJECTTOSTICKTO;
	
	public virtual void Update ()
	{
		transform.position= OBJECTTOSTICKTO.transform.position;
	}
	
	public virtual void Main ()
	{
	}
}
