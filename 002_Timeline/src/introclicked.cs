/*
 * Handles the intro click: Start counts one open UI on ROOT, and INTROCLICKED starts the game for
 * levels 1 to 5, closes that count and destroys the parent object.
 */
using UnityEngine;

public class introclicked : MonoBehaviour
{
	public globalvars ROOT;
	// Use this for initialization
	void Start ()
	{
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		ROOT.UIopen++;
	}
	//LEVELINTRO OBJECT CLICKED
	public void INTROCLICKED()
	{
		ROOT.HIDEHELP();
		if(ROOT.currentlevel==1)
		{
			ROOT.startGAME();
		}
		else if(ROOT.currentlevel==2)
		{
			ROOT.startGAME();
		}
		else if(ROOT.currentlevel==3)
		{
			ROOT.startGAME();
		}
		else if(ROOT.currentlevel==4)
		{
			ROOT.startGAME();
		}
		else if(ROOT.currentlevel==5)
		{
			ROOT.startGAME();
		}
		print("INTRO CLICKED");
		ROOT.CLOSEUI();
		Destroy(transform.parent.gameObject);
	}
}
