/*
 * Reads two award flags from PlayerPrefs on start and hides each award's locked marker once its
 * flag is 1. AWARD1 and AWARD2 set a flag and save it. RESETALLVARS deletes every saved
 * preference.
 */
using UnityEngine;

public class awardstitle : MonoBehaviour
{

	public int AWARD1GOT;
	public int AWARD2GOT;

	// Use this for initialization
	void Start ()
	{
		AWARD1GOT = PlayerPrefs.GetInt("AWARD1GOT", 0);
		AWARD2GOT = PlayerPrefs.GetInt("AWARD2GOT", 0);
		print ("AWARD 1 GOT " + AWARD1GOT);
		print ("AWARD 2 GOT " + AWARD2GOT);

		// A flag that was never saved reads as its default of 0, so the locked marker stays
		// visible.
		if(AWARD1GOT == 1)
		{
			GameObject.Find("A1locked").SetActive(false);
		}

		if(AWARD2GOT == 1)
		{
			GameObject.Find("A2locked").SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void AWARD1()
	{
		AWARD1GOT = 1;
		PlayerPrefs.SetInt("AWARD1GOT", 1);
		PlayerPrefs.Save();
		print ("AWARD 1 GOT");
	}

	public void AWARD2()
	{
		AWARD2GOT = 1;
		PlayerPrefs.SetInt("AWARD2GOT", 1);
		PlayerPrefs.Save();
		print ("AWARD 2 GOT");
	}

	public void RESETALLVARS()
	{
		print ("ALL VARS DELETED");
		// This deletes every key, not just the two award flags.
		PlayerPrefs.DeleteAll ();
	}
}
