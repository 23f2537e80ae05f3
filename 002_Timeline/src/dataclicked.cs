/*
 * Lets the player read the datapads in a level. Each frame it checks whether the player is
 * pressing with the mouse inactive and is looking at the object whose name matches this pad. If
 * so, it sends its ID to the datapad UI. A first read of pads 1 to 15 is also counted and saved.
 */
using UnityEngine; 

//ATTACHED TO DATAPAD OBJECTS, CLICKING SENDS ITS ID TO THE DATAPAD UI

public class dataclicked : MonoBehaviour {

	public int ID;

	private globalvars ROOT;

	void Start ()
	{
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
	}

	void Update ()
	{
		// The match uses the GameObject's name, so each pad's object name must equal the value
		// written to LOOKINGAT.
		if(ROOT.PRESSING==1 && ROOT.mouseactive==false && ROOT.LOOKINGAT==gameObject.name)
		{
			ROOT.datapadclicked = ID;

			// Only a first read is counted; a pad read again just shows its log.
			if(ID==1 && ROOT.datapad1got==0)	{ROOT.datapad1got = 1; COUNT();}
			else if(ID==2 && ROOT.datapad2got==0)	{ROOT.datapad2got = 1; COUNT();}
			else if(ID==3 && ROOT.datapad3got==0)	{ROOT.datapad3got = 1; COUNT();}
			else if(ID==4 && ROOT.datapad4got==0)	{ROOT.datapad4got = 1; COUNT();}
			else if(ID==5 && ROOT.datapad5got==0)	{ROOT.datapad5got = 1; COUNT();}
			else if(ID==6 && ROOT.datapad6got==0)	{ROOT.datapad6got = 1; COUNT();}
			else if(ID==7 && ROOT.datapad7got==0)	{ROOT.datapad7got = 1; COUNT();}
			else if(ID==8 && ROOT.datapad8got==0)	{ROOT.datapad8got = 1; COUNT();}
			else if(ID==9 && ROOT.datapad9got==0)	{ROOT.datapad9got = 1; COUNT();}
			else if(ID==10 && ROOT.datapad10got==0)	{ROOT.datapad10got = 1; COUNT();}
			else if(ID==11 && ROOT.datapad11got==0)	{ROOT.datapad11got = 1; COUNT();}
			else if(ID==12 && ROOT.datapad12got==0)	{ROOT.datapad12got = 1; COUNT();}
			else if(ID==13 && ROOT.datapad13got==0)	{ROOT.datapad13got = 1; COUNT();}
			else if(ID==14 && ROOT.datapad14got==0)	{ROOT.datapad14got = 1; COUNT();}
			else if(ID==15 && ROOT.datapad15got==0)	{ROOT.datapad15got = 1; COUNT();}

			// The datapad UI opens on every read, whether the pad was counted or not.
			ROOT.SHOWUI("UIdatapad");
		}
	}

	/// <summary>
	/// Saves both the running total and this pad's own flag. For example, ID 7 writes "datapad7got"
	/// as 1.
	/// </summary>
	void COUNT()
	{
		ROOT.datapadsgot++;
		ROOT.SAVEINT("datapadsgot", ROOT.datapadsgot);
		ROOT.SAVEINT("datapad" + ID + "got", 1);
	}
}
