/*
 * Mirrors ROOT's DESC string into this object's Text every frame, using the globalvars found in
 * Main.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class overtext : MonoBehaviour
{
	public globalvars global;
	
	public virtual void Update () 
	{
		GetComponent<Text>().text= global.DESC;
	}
	
	public virtual void Main ()
	{
		global= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
	}
}
