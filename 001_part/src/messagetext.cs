/*
 * Copies ROOT.TEXTMESSAGE into this Text every frame, and after ROOT.TEXTMESSAGETIME seconds from
 * Main destroys the parent holding the whole message.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class messagetext : MonoBehaviour
{
	public globalvars ROOT;
	
	public virtual void Update () 
	{
		GetComponent<Text>().text= ROOT.TEXTMESSAGE;
	}
	
	public virtual void DESTROY ()
	{
		Destroy (transform.parent.gameObject);
	}
		
	public virtual void Main ()
	{
		ROOT= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		
		Invoke("DESTROY", ROOT.TEXTMESSAGETIME);
	}
}
