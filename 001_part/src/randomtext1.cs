/*
 * Shows a placeholder line, then cycles this Text through ten inspector strings. GENERATETEXT
 * picks one at random, shows it and reschedules itself, so the text keeps changing while the
 * object lives. Main fetches the Text from this object.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class randomtext1 : MonoBehaviour
{
	public Text randomtext;
	public int randomNUM;
	
	public string text1; 
	public string text2;
	public string text3;
	public string text4; 
	public string text5;
	public string text6;
	public string text7;
	public string text8;
	public string text9;
	public string text10;
	
	public virtual void RANDNUM()
	{
		// The int overload excludes 11, so results run from 1 to 10, one per text field.
		randomNUM = Random.Range(1,11);
	}
	
	
	public virtual void Start() 
	{
        // Text begins in a corrupted state 
		randomtext.text = "EMP OVERLOAD...";
        // randomNUM still holds its inspector value here, which sets this first delay in seconds.
        Invoke("GENERATETEXT", randomNUM);
   	}
	

	public virtual void GENERATETEXT() 
	{
		RANDNUM();
		
		if(randomNUM==1) randomtext.text = text1;
		if(randomNUM==2) randomtext.text = text2;
		if(randomNUM==3) randomtext.text = text3;
		if(randomNUM==4) randomtext.text = text4;
		if(randomNUM==5) randomtext.text = text5;
		if(randomNUM==6) randomtext.text = text6;
		if(randomNUM==7) randomtext.text = text7;
		if(randomNUM==8) randomtext.text = text8;
		if(randomNUM==9) randomtext.text = text9;
		if(randomNUM==10) randomtext.text = text10;
		
		
		// The next change comes 1, 2 or 3 seconds later, since 4 is excluded.
		Invoke("GENERATETEXT", Random.Range(1,4));
	}  
	
	
	public virtual void Main ()
	{
        randomtext = this.gameObject.GetComponent(typeof(Text)) as Text;
    }
}
