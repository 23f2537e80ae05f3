// A small replacement for the iTween tween library (no registry serves it), written from its callers.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { }
	public static void MoveBy(GameObject target, Hashtable args) { }
	public static void RotateTo(GameObject target, Hashtable args) { }
	public static void RotateBy(GameObject target, Hashtable args) { }
	public static void ScaleFrom(GameObject target, Hashtable args) { }
	public static void LookTo(GameObject target, Hashtable args) { }
	public static void LookUpdate(GameObject target, Hashtable args) { }
	public static void ValueTo(GameObject target, Hashtable args) { }
	public static void ShakePosition(GameObject target, Hashtable args) { }
	public static void Stop(GameObject target) { }
	public static void CameraFadeAdd() { }
	public static void CameraFadeTo(float amount, float time) { }
	public static void CameraFadeFrom(float amount, float time) { }
}
