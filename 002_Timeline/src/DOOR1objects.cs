/*
 * Hides props to match four code values, each stored as a string on ROOT's globalvars; the props
 * are eyeballs, heads, rats and hands, each group numbered 1 to 4. Start caches ROOT and schedules
 * INIT 0.2 seconds later. INIT deactivates the higher-numbered items of each group, so code "2"
 * leaves items 1 and 2 visible.
 */
using UnityEngine;

public class DOOR1objects : MonoBehaviour {

	globalvars ROOT;
	audiomanager AUDIO;
	
	void Start () {
		
		ROOT = GameObject.Find("ROOT").GetComponent<globalvars>();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();
		
		Invoke("INIT", 0.2f);
		
	}
	
	
	void INIT()
	{
		
		// Eyeballs have no "1" case, so "1" leaves all four visible. In every group, a value other
		// than "1" to "3" hides nothing.
		if(ROOT.D1CODE1=="2")
		{
			GameObject.Find("eyeball3").SetActive(false);
			GameObject.Find("eyeball4").SetActive(false);
		}
		
		if(ROOT.D1CODE1=="3")
		{
			GameObject.Find("eyeball4").SetActive(false);
		}
		
		
		if(ROOT.D1CODE2=="1")
		{
			GameObject.Find("head2").SetActive(false);
			GameObject.Find("head3").SetActive(false);
			GameObject.Find("head4").SetActive(false);
		}
		
		if(ROOT.D1CODE2=="2")
		{
			GameObject.Find("head3").SetActive(false);
			GameObject.Find("head4").SetActive(false);
		}
		
		if(ROOT.D1CODE2=="3")
		{
			GameObject.Find("head4").SetActive(false);
		}
		
		
		if(ROOT.D1CODE3=="1")
		{
			GameObject.Find("rat2").SetActive(false);
			GameObject.Find("rat3").SetActive(false);
			GameObject.Find("rat4").SetActive(false);
		}
		
		if(ROOT.D1CODE3=="2")
		{
			GameObject.Find("rat3").SetActive(false);
			GameObject.Find("rat4").SetActive(false);
		}
		
		if(ROOT.D1CODE3=="3")
		{
			GameObject.Find("rat4").SetActive(false);
		}
		
		
		if(ROOT.D1CODE4=="1")
		{
			GameObject.Find("hand2").SetActive(false);
			GameObject.Find("hand3").SetActive(false);
			GameObject.Find("hand4").SetActive(false);
		}
		
		if(ROOT.D1CODE4=="2")
		{
			GameObject.Find("hand3").SetActive(false);
			GameObject.Find("hand4").SetActive(false);
		}
		
		if(ROOT.D1CODE4=="3")
		{
			GameObject.Find("hand4").SetActive(false);
		}
		
		
		
		
	}
}
