/*
 * These are the quit menu's buttons. DONTQUIT clears ROOT.quitting, calls ROOT.CLOSEUI and
 * destroys the menu's parent object. QUITGAME calls Application.Quit, which has no effect inside
 * the editor.
 */
using UnityEngine;

[System.Serializable]
public class quitgame : MonoBehaviour
{
	public globalvars ROOT;
	
	
	public virtual void DONTQUIT()
	{
		print("DONT QUIT CLICKED");
		ROOT.quitting= false;
		ROOT.CLOSEUI();
		Destroy (transform.parent.gameObject);
	}
	
	public virtual void QUITGAME()
	{
		print("QUIT CLICKED");
		Application.Quit();
	}
	
	
	public virtual void Main ()
	{
		ROOT= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
	}
}
