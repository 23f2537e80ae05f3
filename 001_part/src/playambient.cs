/*
 * Once the player enters this trigger, waits a random whole number of seconds and plays the
 * audiomanager sound named by the first true sound flag. It can also move ROOT.STARTPOS, the
 * respawn point maincontroller uses, to 2 or 3. It then removes itself unless DONTDELETE is set.
 */
using UnityEngine;

[System.Serializable]
public class playambient : MonoBehaviour
{
	
	public globalvars ROOT;
	private audiomanager SFX; 

	public int randomlow;
	public int randomhigh;
	
	public bool DONTDELETE;
	public bool AMBIENTMUSIC1;
	public bool AMBIENTMUSIC2;
	public bool WEIRDSOUND;
	public bool EVENTPOSITIVE;
	public bool EVENTPOSITIVE2;
	public bool EVENTNEGATIVE;
	public bool EVENTNEGATIVE2;
	
	public bool STARTPOS2;
	public bool STARTPOS3;

	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Random.Range with ints excludes the upper bound, so randomlow 2 and randomhigh 5 give a
		// delay of 2, 3 or 4 seconds. Each entry schedules another call.
		if(other.tag == "Player")
			Invoke("PLAYAMBIENT", Random.Range(randomlow, randomhigh));
	}
	
	
	public virtual void PLAYAMBIENT ()
	{		
		if(AMBIENTMUSIC1){
			SFX.playAMBIENCE1();
			print("PLAY AMBIENT 1");
		}else if(AMBIENTMUSIC2){
			SFX.playAMBIENCE2();
			print("PLAY AMBIENT 2");
		}else if(WEIRDSOUND){
			SFX.playWEIRD();
			print("PLAY WEIRD");
		}else if(EVENTPOSITIVE){
			SFX.playPOS();
			print("PLAY POSITIVE 1");
		}else if(EVENTPOSITIVE2){
			SFX.playPOS2();
			print("PLAY POSITIVE 2");
		}else if(EVENTNEGATIVE){
			SFX.playNEG();
			print("PLAY NEGATIVE 1");
		}else if(EVENTNEGATIVE2){
			SFX.playNEG2();
			print("PLAY NEGATIVE 2");
		}
		
		
		// These flags are independent of the sound chain; with both set, STARTPOS ends at 3.
		if(STARTPOS2){
			print("SET STARTPOS = 2");
			ROOT.STARTPOS= 2;
		}
		if(STARTPOS3){
			print("SET STARTPOS = 3");
			ROOT.STARTPOS= 3;
		}
		
		if(DONTDELETE==false)Destroy(gameObject);
	}
	
	public virtual void Main ()
	{
		ROOT= GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		SFX= GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager;
	}
}
