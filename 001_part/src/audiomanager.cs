/*
 * Keeps a bank of sound clips and plays them through one AudioSource, SFXCHANNEL. Main loads most
 * clip fields from Resources and sets the upper bounds that the two random pickers read, so it has
 * to run before those pickers are used. Every play method passes one clip to PlayOneShot on the
 * shared channel. PLAYRANDOMLAZER and PLAYRANDOMLAZERHIT draw a number and call the matching
 * numbered lazer or hit wrapper.
 */
using System;
using UnityEngine;

[Serializable]
public partial class audiomanager : MonoBehaviour
{
	/// <summary>
	/// This is the single output for every sound here. Main does not assign it, so it must be set
	/// before any play method runs, and all clips play with this one source's settings.
	/// </summary>
	public AudioSource SFXCHANNEL;

	/// <summary>
	/// Unlike most clips, this one is not loaded by Main.
	/// </summary>
	public AudioClip random20;

	public AudioClip AMB1;

	public AudioClip AMB2;

	public AudioClip WEIRD1;

	public AudioClip POS1;

	public AudioClip POS2;

	public AudioClip NEG1;

	public AudioClip NEG2;

	public AudioClip CLICK1;

	public AudioClip VALVE2;

	public AudioClip VALVEDONE2;

	public AudioClip POP;

	public AudioClip BEEPSHORT;

	public AudioClip BEEPSHORTDEEP;

	public AudioClip OPENSHORT;

	public AudioClip SHUTDOWN;

	public AudioClip LIFT4;

	public AudioClip DATABEEP;

	public AudioClip DATABEEPCLOSE;

	public AudioClip CRYSTAL;

	public AudioClip TYPING;

	public AudioClip MULTITOOL;

	public AudioClip SPIN1;

	public AudioClip DOOROPEN1;

	public AudioClip randomLAZER1;

	public AudioClip randomLAZER2;

	public AudioClip randomLAZER3;

	public AudioClip randomLAZER4;

	public AudioClip randomLAZERHIT1;

	public AudioClip randomLAZERHIT2;

	public AudioClip randomLAZERHIT3;

	public AudioClip randomLAZERHIT4;

	public AudioClip randomLAZERHIT5;

	public virtual void PLAY20()
	{
		// PlayOneShot lets clips overlap on the one source instead of cutting each other off.
		SFXCHANNEL.PlayOneShot(random20);
	}

	/// <summary>
	/// Each wrapper below hands one clip to the shared channel, so adding a sound takes a field, a
	/// load line in Main and a wrapper like these.
	/// </summary>
	public virtual void playAMBIENCE1()
	{
		SFXCHANNEL.PlayOneShot(AMB1);
	}

	public virtual void playAMBIENCE2()
	{
		SFXCHANNEL.PlayOneShot(AMB2);
	}

	public virtual void playWEIRD()
	{
		SFXCHANNEL.PlayOneShot(WEIRD1);
	}

	public virtual void playPOS()
	{
		SFXCHANNEL.PlayOneShot(POS1);
	}

	public virtual void playPOS2()
	{
		SFXCHANNEL.PlayOneShot(POS2);
	}

	public virtual void playNEG()
	{
		SFXCHANNEL.PlayOneShot(NEG1);
	}

	public virtual void playNEG2()
	{
		SFXCHANNEL.PlayOneShot(NEG2);
	}

	public virtual void playCLICK1()
	{
		SFXCHANNEL.PlayOneShot(CLICK1);
	}

	public virtual void playVALVE2()
	{
		SFXCHANNEL.PlayOneShot(VALVE2);
	}

	public virtual void playVALVEDONE2()
	{
		SFXCHANNEL.PlayOneShot(VALVEDONE2);
	}

	public virtual void playPOP()
	{
		SFXCHANNEL.PlayOneShot(POP);
	}

	public virtual void playBEEPSHORT()
	{
		SFXCHANNEL.PlayOneShot(BEEPSHORT);
	}

	public virtual void playBEEPSHORTDEEP()
	{
		SFXCHANNEL.PlayOneShot(BEEPSHORTDEEP);
	}

	public virtual void playOPENSHORT()
	{
		SFXCHANNEL.PlayOneShot(OPENSHORT);
	}

	public virtual void playSHUTDOWN()
	{
		SFXCHANNEL.PlayOneShot(SHUTDOWN);
	}

	public virtual void playLIFT4()
	{
		SFXCHANNEL.PlayOneShot(LIFT4);
	}

	public virtual void playDATABEEP()
	{
		SFXCHANNEL.PlayOneShot(DATABEEP);
	}

	public virtual void playDATABEEPCLOSE()
	{
		SFXCHANNEL.PlayOneShot(DATABEEPCLOSE);
	}

	public virtual void playCRYSTAL()
	{
		SFXCHANNEL.PlayOneShot(CRYSTAL);
	}

	public virtual void playTYPE()
	{
		SFXCHANNEL.PlayOneShot(TYPING);
	}

	public virtual void playMULTITOOL()
	{
		SFXCHANNEL.PlayOneShot(MULTITOOL);
	}

	public virtual void playSPIN1()
	{
		SFXCHANNEL.PlayOneShot(SPIN1);
	}

	public virtual void playDOOROPEN1()
	{
		SFXCHANNEL.PlayOneShot(DOOROPEN1);
	}

	/// <summary>
	/// The numbered lazer wrappers can also be called directly to play a fixed clip instead of a
	/// random one.
	/// </summary>
	public virtual void playLAZER1()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER1);
	}

	public virtual void playLAZER2()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER2);
	}

	public virtual void playLAZER3()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER3);
	}

	public virtual void playLAZER4()
	{
		SFXCHANNEL.PlayOneShot(randomLAZER4);
	}

	/// <summary>
	/// The drawn number stays in randomLAZERCHOICE, so after a call it tells which lazer clip was
	/// chosen.
	/// </summary>
	public virtual void PLAYRANDOMLAZER()
	{
		// Random.Range on ints excludes the upper bound, so with randomLAZERMAX at 5 the choice is
		// 1 to 4, one per lazer clip. Raising the max past 5 yields numbers no branch handles, and
		// nothing plays for them.
		randomLAZERCHOICE = UnityEngine.Random.Range(1, randomLAZERMAX);
		// For example, a draw of 2 fails the first test and plays randomLAZER2. Draws are
		// independent, so one clip can play twice in a row.
		if (randomLAZERCHOICE == 1)
		{
			playLAZER1();
		}
		else if (randomLAZERCHOICE == 2)
		{
			playLAZER2();
		}
		else if (randomLAZERCHOICE == 3)
		{
			playLAZER3();
		}
		else if (randomLAZERCHOICE == 4)
		{
			playLAZER4();
		}
	}

	public virtual void playLAZERHIT1()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT1);
	}

	public virtual void playLAZERHIT2()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT2);
	}

	public virtual void playLAZERHIT3()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT3);
	}

	public virtual void playLAZERHIT4()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT4);
	}

	public virtual void playLAZERHIT5()
	{
		SFXCHANNEL.PlayOneShot(randomLAZERHIT5);
	}

	public virtual void PLAYRANDOMLAZERHIT()
	{
		// With randomLAZERHITMAX at 6 the choice runs 1 to 5, because the int upper bound is
		// excluded. It must stay one above the count of hit clips for every clip to be reachable.
		randomLAZERHITCHOICE = UnityEngine.Random.Range(1, randomLAZERHITMAX);
		// The draw is logged on every call, before any clip plays.
		print("LAZERHIT CHOICE = " + randomLAZERHITCHOICE);
		// A draw of 4 fails the first three tests and plays randomLAZERHIT4.
		if (randomLAZERHITCHOICE == 1)
		{
			playLAZERHIT1();
		}
		else if (randomLAZERHITCHOICE == 2)
		{
			playLAZERHIT2();
		}
		else if (randomLAZERHITCHOICE == 3)
		{
			playLAZERHIT3();
		}
		else if (randomLAZERHITCHOICE == 4)
		{
			playLAZERHIT4();
		}
		else if (randomLAZERHITCHOICE == 5)
		{
			playLAZERHIT5();
		}
	}

	/// <summary>
	/// This only assigns fields and plays nothing, so the order of the loads does not matter, and
	/// calling it again repeats the same loads.
	/// </summary>
	public virtual void Main()
	{
		// Resources.Load paths are relative to a Resources folder. A missing asset gives a null
		// clip rather than an error here.
		AMB1 = Resources.Load("AMBIENT/ambient1") as AudioClip;
		AMB2 = Resources.Load("AMBIENT/ambient2") as AudioClip;
		WEIRD1 = Resources.Load("SFX/SFX-weirdmoment") as AudioClip;
		POS1 = Resources.Load("SFX/SFX-eventpositive") as AudioClip;
		POS2 = Resources.Load("SFX/SFX-eventpositive2") as AudioClip;
		NEG1 = Resources.Load("SFX/SFX-eventnegative") as AudioClip;
		NEG2 = Resources.Load("SFX/SFX-eventnegative2") as AudioClip;
		CLICK1 = Resources.Load("SFX/SFX-click1") as AudioClip;
		VALVE2 = Resources.Load("SFX/SFX-valveopen2") as AudioClip;
		VALVEDONE2 = Resources.Load("SFX/SFX-valvedone2") as AudioClip;
		POP = Resources.Load("SFX/SFX-pop") as AudioClip;
		BEEPSHORT = Resources.Load("SFX/SFX-beepshort") as AudioClip;
		BEEPSHORTDEEP = Resources.Load("SFX/SFX-beepshortdeep") as AudioClip;
		OPENSHORT = Resources.Load("SFX/SFX-openSHORT") as AudioClip;
		SHUTDOWN = Resources.Load("SFX/SFX-shutdown") as AudioClip;
		LIFT4 = Resources.Load("SFX/SFX-lift4") as AudioClip;
		DATABEEP = Resources.Load("SFX/SFX-datapadbeep") as AudioClip;
		DATABEEPCLOSE = Resources.Load("SFX/SFX-datapadbeepclose") as AudioClip;
		CRYSTAL = Resources.Load("SFX/SFX-crystalcollect") as AudioClip;
		TYPING = Resources.Load("SFX/SFX-typing") as AudioClip;
		MULTITOOL = Resources.Load("SFX/SFX-multitool") as AudioClip;
		// This path and the lazer and hit paths below have no SFX- prefix, so those files sit
		// directly under SFX with these names.
		SPIN1 = Resources.Load("SFX/spin1") as AudioClip;
		DOOROPEN1 = Resources.Load("SFX/SFX-dooropen1") as AudioClip;
		// This is one above the number of lazer clips because Random.Range excludes its int
		// maximum.
		randomLAZERMAX = 5;
		// The choice fields start at 1, but each random play overwrites its field before reading
		// it, so these starting values only show until the first draw.
		randomLAZERCHOICE = 1;
		// The clip fields are numbered to match the choice values the picker tests: 1 to 4 here
		// and 1 to 5 for the hits below.
		randomLAZER1 = Resources.Load("SFX/lazer1") as AudioClip;
		randomLAZER2 = Resources.Load("SFX/lazer2") as AudioClip;
		randomLAZER3 = Resources.Load("SFX/lazer3") as AudioClip;
		randomLAZER4 = Resources.Load("SFX/lazer4") as AudioClip;
		// This is one above the five hit clips for the same exclusive-maximum reason.
		randomLAZERHITMAX = 6;
		randomLAZERHITCHOICE = 1;
		randomLAZERHIT1 = Resources.Load("SFX/LAZERHIT1") as AudioClip;
		randomLAZERHIT2 = Resources.Load("SFX/LAZERHIT2") as AudioClip;
		randomLAZERHIT3 = Resources.Load("SFX/LAZERHIT3") as AudioClip;
		randomLAZERHIT4 = Resources.Load("SFX/LAZERHIT4") as AudioClip;
		randomLAZERHIT5 = Resources.Load("SFX/LAZERHIT5") as AudioClip;
	}
}
