using UnityEngine;

[System.Serializable]
public class pixelcollect : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
