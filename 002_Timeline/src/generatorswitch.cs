/*
 * Turns the generator on once: a press on gswitch while GENERATORON is 0 and no UI holds the mouse
 * sets the flag, plays a switch sound and rotates this object with iTween.
 */
using UnityEngine;

public class generatorswitch : MonoBehaviour 
{
	private globalvars ROOT;
	private audiomanager AUDIO;
	int switchdone;
	// Use this for initialization
	
	void Start () 
	{
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		
	}
	public void Update()
	{
		if(ROOT.PRESSING == 1 && ROOT.LOOKINGAT == "gswitch" && ROOT.GENERATORON == 0 && ROOT.mouseactive != true)
		{
			switchdone = 1;
			ROOT.GENERATORON = 1;
			print("ACTIVATE GENERATOR");
			AUDIO.playSWITCH1();
			iTween.RotateBy(gameObject, iTween.Hash("z",0.5f,"time",0.25f,"easetype", "Linear"));
		}
	}
	
}
