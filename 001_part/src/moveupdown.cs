/*
 * Has no behaviour; its only method, Main, has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class moveupdown : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
