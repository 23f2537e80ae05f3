/*
 * Loads sound clips from Resources in Start and plays them as one-shots on SFXCHANNEL. Start takes
 * SFXCHANNEL from the GameObject named SFX when that object exists. Each clip has its own small
 * play method. The PLAYRANDOM methods draw a number and pass it on to one of five clips in a
 * family: intro, middle, hit or burner. Random.Range with int arguments leaves out its upper
 * bound, so a max of 6 gives 1 to 5 and every draw matches a branch. Start must have run before
 * any play method, because the clip fields are filled only there.
 */
using UnityEngine;

public partial class audiomanager : MonoBehaviour
{

	AudioClip BURNER1;
	AudioClip BURNER2;
	AudioClip BURNER3;
	AudioClip BURNER4;
	AudioClip BURNER5;
	AudioClip BANGCLANG;
	AudioClip SWITCHBUZZ;
	AudioClip CLICK;
	AudioClip GASP;
	AudioClip FIRE;
	AudioClip DOOROPENSFX;
	AudioClip SWITCH1;

	AudioClip end;

	int randomLAZERMAX = 5;
	int randomLAZERCHOICE = 1;

	/// <summary>
	/// Upper bound for the draw in PLAYRANDOMINTRO. The bound is exclusive, so 6 gives choices 1 to
	/// 5.
	/// </summary>
	int randomLAZERHITMAX = 6;
	int randomLAZERHITCHOICE = 1;

	AudioClip randomINTRO1;
	AudioClip randomINTRO2;
	AudioClip randomINTRO3;
	AudioClip randomINTRO4;
	AudioClip randomINTRO5;

	AudioClip randomMID1;
	AudioClip randomMID2;
	AudioClip randomMID3;
	AudioClip randomMID4;
	AudioClip randomMID5;
	/// <summary>
	/// Exclusive upper bound for PLAYRANDOMMIDDLE, which gives choices 1 to 5 for the five middle
	/// clips.
	/// </summary>
	int randomMIDMAX = 6;
	int randomMIDCHOICE = 1;

	AudioClip randomHIT1;
	AudioClip randomHIT2;
	AudioClip randomHIT3;
	AudioClip randomHIT4;
	AudioClip randomHIT5;
	/// <summary>
	/// Exclusive upper bound for PLAYRANDOMHIT, which gives choices 1 to 5.
	/// </summary>
	int randomHITMAX = 6;
	int randomHITCHOICE = 1;

	/// <summary>
	/// Exclusive upper bound for PLAYRANDOMBURNER, which gives choices 1 to 5.
	/// </summary>
	int randomBURNERMAX = 6;
	int randomBURNERCHOICE = 1;


	/// <summary>
	/// Each of these methods plays its clip once on SFXCHANNEL. PlayOneShot layers the clip over
	/// any sound already playing rather than replacing it.
	/// </summary>
	public void playBURNER1()
	{
		SFXCHANNEL.PlayOneShot(BURNER1);
	}

	public void playBURNER2()
	{
		SFXCHANNEL.PlayOneShot(BURNER2);
	}

	public void playBURNER3()
	{
		SFXCHANNEL.PlayOneShot(BURNER3);
	}

	public void playBURNER4()
	{
		SFXCHANNEL.PlayOneShot(BURNER4);
	}

	public void playBURNER5()
	{
		SFXCHANNEL.PlayOneShot(BURNER5);
	}

	public void playBANGCLANG()
	{
		SFXCHANNEL.PlayOneShot(BANGCLANG);
	}

	public void playSWITCHBUZZ()
	{
		SFXCHANNEL.PlayOneShot(SWITCHBUZZ);
	}

	public void playCLICK()
	{
		SFXCHANNEL.PlayOneShot(CLICK);
	}

	public void playGASP()
	{
		SFXCHANNEL.PlayOneShot(GASP);
	}

	public void playFIREDAMAGE()
	{
		SFXCHANNEL.PlayOneShot(FIRE);
	}

	public void playDOOROPEN()
	{
		SFXCHANNEL.PlayOneShot(DOOROPENSFX);
	}

	public void playSWITCH1()
	{
		SFXCHANNEL.PlayOneShot(SWITCH1);
	}

	public void PLAYENDFX()
	{
		SFXCHANNEL.PlayOneShot(end);
	}

	/// <summary>
	/// Picks one of the five intro clips, using the randomLAZERHIT choice range.
	/// </summary>
	public void PLAYRANDOMINTRO()
	{
		// With randomLAZERHITMAX at 6, this draws 1 to 5, one value per intro clip. A max above 6
		// would allow draws that match no branch, and then nothing plays.
		randomLAZERHITCHOICE = Random.Range(1, randomLAZERHITMAX);
		print("LAZERHIT CHOICE = " + randomLAZERHITCHOICE);

		if(randomLAZERHITCHOICE == 1)
		{
			SFXCHANNEL.PlayOneShot(randomINTRO1);
		}
		else if(randomLAZERHITCHOICE == 2)
		{
			SFXCHANNEL.PlayOneShot(randomINTRO2);
		}
		else if(randomLAZERHITCHOICE == 3)
		{
			SFXCHANNEL.PlayOneShot(randomINTRO3);
		}
		else if(randomLAZERHITCHOICE == 4)
		{
			SFXCHANNEL.PlayOneShot(randomINTRO4);
		}
		else if(randomLAZERHITCHOICE == 5)
		{
			SFXCHANNEL.PlayOneShot(randomINTRO5);
		}
	}

	public void playMID1()
	{
		SFXCHANNEL.PlayOneShot(randomMID1);
	}

	public void playMID2()
	{
		SFXCHANNEL.PlayOneShot(randomMID2);
	}

	public void playMID3()
	{
		SFXCHANNEL.PlayOneShot(randomMID3);
	}

	public void playMID4()
	{
		SFXCHANNEL.PlayOneShot(randomMID4);
	}

	public void playMID5()
	{
		SFXCHANNEL.PlayOneShot(randomMID5);
	}

	public void PLAYRANDOMMIDDLE()
	{
		// For example, a draw of 4 goes to playMID4. The chain below covers exactly the values 1
		// to 5.
		randomMIDCHOICE = Random.Range(1, randomMIDMAX);
		print("MID CHOICE = " + randomMIDCHOICE);

		if(randomMIDCHOICE == 1)
		{
			playMID1();
		}
		else if(randomMIDCHOICE == 2)
		{
			playMID2();
		}
		else if(randomMIDCHOICE == 3)
		{
			playMID3();
		}
		else if(randomMIDCHOICE == 4)
		{
			playMID4();
		}
		else if(randomMIDCHOICE == 5)
		{
			playMID5();
		}
	}

	public void playHIT1()
	{
		SFXCHANNEL.PlayOneShot(randomHIT1);
	}

	public void playHIT2()
	{
		SFXCHANNEL.PlayOneShot(randomHIT2);
	}

	public void playHIT3()
	{
		SFXCHANNEL.PlayOneShot(randomHIT3);
	}

	public void playHIT4()
	{
		SFXCHANNEL.PlayOneShot(randomHIT4);
	}

	public void playHIT5()
	{
		SFXCHANNEL.PlayOneShot(randomHIT5);
	}

	public void PLAYRANDOMHIT()
	{
		// AIBURNER.HITSOUND calls this. A draw of 2, for example, plays randomHIT2.
		randomHITCHOICE = Random.Range(1, randomHITMAX);
		print("HIT CHOICE = " + randomHITCHOICE);

		if(randomHITCHOICE == 1)
		{
			playHIT1();
		}
		else if(randomHITCHOICE == 2)
		{
			playHIT2();
		}
		else if(randomHITCHOICE == 3)
		{
			playHIT3();
		}
		else if(randomHITCHOICE == 4)
		{
			playHIT4();
		}
		else if(randomHITCHOICE == 5)
		{
			playHIT5();
		}
	}

	public void PLAYRANDOMBURNER()
	{
		// AIBURNER.OnTriggerEnter calls this when the player is caught. A draw of 5, for example,
		// plays BURNER5.
		randomBURNERCHOICE = Random.Range(1, randomBURNERMAX);
		print("BURNER CHOICE = " + randomBURNERCHOICE);

		if(randomBURNERCHOICE == 1)
		{
			playBURNER1();
		}
		else if(randomBURNERCHOICE == 2)
		{
			playBURNER2();
		}
		else if(randomBURNERCHOICE == 3)
		{
			playBURNER3();
		}
		else if(randomBURNERCHOICE == 4)
		{
			playBURNER4();
		}
		else if(randomBURNERCHOICE == 5)
		{
			playBURNER5();
		}
	}


	// Use this for initialization
	void Start ()
	{
		// When no GameObject named SFX exists, SFXCHANNEL is not assigned here.
		if(GameObject.Find("SFX") != null)
		{
			SFXCHANNEL = GameObject.Find ("SFX").GetComponent<AudioSource>();
        }

        // Paths are relative to a Resources folder. A missing asset, or one that is not an
        // AudioClip, leaves the field null because of the as cast.
        BURNER1 = Resources.Load("ENEMY/burnersound1") as AudioClip;
		BURNER2 = Resources.Load("ENEMY/burnersound2") as AudioClip;
		BURNER3 = Resources.Load("ENEMY/burnersound3") as AudioClip;
		BURNER4 = Resources.Load("ENEMY/burnersound4") as AudioClip;
		BURNER5 = Resources.Load("ENEMY/burnersound5") as AudioClip;

		BANGCLANG = Resources.Load("SFX/SFX-bangclang") as AudioClip;
		SWITCHBUZZ = Resources.Load("SFX/switchbuzz") as AudioClip;
		CLICK = Resources.Load("SFX/SFX-click1") as AudioClip;
		GASP = Resources.Load("SFX/SFX-gasp2") as AudioClip;
		FIRE = Resources.Load("SFX/SFX-FIREDAMAGE") as AudioClip;
		DOOROPENSFX = Resources.Load("SFX/opendoor1") as AudioClip;
		SWITCH1 = Resources.Load("SFX/SFX-switch1") as AudioClip;

		AMB1 = Resources.Load("AMBIENT/ambient1") as AudioClip;
		AMB2 = Resources.Load("AMBIENT/ambient2") as AudioClip;
		WEIRD1 = Resources.Load("SFX/SFX-weirdmoment") as AudioClip;
		POS1 = Resources.Load("SFX/SFX-eventpositive") as AudioClip;
		NEG1 = Resources.Load("SFX/SFX-eventnegative") as AudioClip;
		NEG2 = Resources.Load("SFX/SFX-eventnegative2") as AudioClip;
		CRYSTAL = Resources.Load("SFX/SFX-crystalcollect") as AudioClip;

		// Five intro clips, matching the five choices that PLAYRANDOMINTRO can draw.
		randomINTRO1 = Resources.Load("SFX/introsoundFX1") as AudioClip;
		randomINTRO2 = Resources.Load("SFX/introsoundFX2") as AudioClip;
		randomINTRO3 = Resources.Load("SFX/introsoundFX3") as AudioClip;
		randomINTRO4 = Resources.Load("SFX/introsoundFX4") as AudioClip;
		randomINTRO5 = Resources.Load("SFX/introsoundFX5") as AudioClip;

		randomMID1 = Resources.Load("SFX/middlesoundFX1") as AudioClip;
		randomMID2 = Resources.Load("SFX/middlesoundFX2") as AudioClip;
		randomMID3 = Resources.Load("SFX/middlesoundFX3") as AudioClip;
		randomMID4 = Resources.Load("SFX/middlesoundFX4") as AudioClip;
		randomMID5 = Resources.Load("SFX/middlesoundFX5") as AudioClip;

		// The hit clips come from the ENEMY folder, unlike the intro and middle clips, which come
		// from SFX.
		randomHIT1 = Resources.Load("ENEMY/SFX-hit1") as AudioClip;
		randomHIT2 = Resources.Load("ENEMY/SFX-hit2") as AudioClip;
		randomHIT3 = Resources.Load("ENEMY/SFX-hit3") as AudioClip;
		randomHIT4 = Resources.Load("ENEMY/SFX-hit4") as AudioClip;
		randomHIT5 = Resources.Load("ENEMY/SFX-hit5") as AudioClip;

		end = Resources.Load("SFX/endFX") as AudioClip;


    }
}
