/*
 * Drives a NavMeshAgent enemy that chases the target each frame, sets its Animator to idle or
 * walking from its speed, and turns the burner and its FACE toward the player camera in
 * LateUpdate. The mode field holds the state: 0 idle, 1 walking, 2 after the player is caught.
 * OnTriggerEnter catches the player, freezes movement through ROOT, aims the camera at the face
 * and hand, and schedules RESETBURNER five seconds later to return everyone to their start points.
 * Start must run first, since it fills the references the other methods use.
 */
using UnityEngine;
using UnityEngine.AI;

public class AIBURNER : MonoBehaviour
{
	globalvars ROOT;
	audiomanager AUDIO;

	public GameObject playerCAMERA;
	public GameObject player;

	public GameObject burner;
	public GameObject FACE;
	public GameObject HAND;

	public NavMeshAgent theAgent;
	public Transform target;

    AudioSource SFX;
    AudioClip FOOTLEFT;
    AudioClip FOOTRIGHT;

    Animator anim;

	/// <summary>
	/// Set in Update as the distance from target to this object. LateUpdate reads it and turns the
	/// burner only when the target is closer than 5 units.
	/// </summary>
	float distance;
	float burnerspeed;
	/// <summary>
	/// Set to 1 while the player is caught. While it is 1, Update leaves the animation bools and
	/// mode alone.
	/// </summary>
	int captured = 0;
	int mode = 0;
	/// <summary>
	/// Counted in RESETBURNER so the reset UI is shown at most twice.
	/// </summary>
	int resetUIshown = 0;

	public void FLEFT()
	{
        SFX.clip = FOOTLEFT;
        SFX.Play();
	}

	public void FRIGHT()
	{
        SFX.clip = FOOTRIGHT;
        SFX.Play();
	}

	// Use this for initialization
	void Start ()
	{
        SFX = GetComponent<AudioSource>();
        FOOTLEFT = Resources.Load("ENEMY/SFX-LFOOT") as AudioClip;
        FOOTRIGHT = Resources.Load("ENEMY/SFX-RFOOT") as AudioClip;

        ROOT = GameObject.Find("ROOT").GetComponent<globalvars> ();
		AUDIO = GameObject.Find("ROOT").GetComponent<audiomanager>();

		playerCAMERA = GameObject.Find("PLAYERCAM");
		player = GameObject.Find("PLAYER");

		FACE = GameObject.Find("spine.006");
		HAND = GameObject.Find("hand.R");

		burner = GameObject.Find("burner");


		theAgent = this.gameObject.GetComponent<NavMeshAgent>();
		anim = this.gameObject.GetComponent<Animator>();

	}

	/// <summary>
	/// 0 plays the left footstep and 1 plays the right one. Any other value plays nothing.
	/// </summary>
	public void FOOT(int whichfoot)
	{
		if(whichfoot == 0)
		{
			FLEFT();
		}
		else if(whichfoot == 1)
		{
			FRIGHT();
		}
	}

	public void HITSOUND()
	{
		AUDIO.PLAYRANDOMHIT();
	}

	/// <summary>
	/// Aims the camera at the hand, then calls itself again after a random 0.1 to 0.5 seconds. The
	/// view keeps snapping to the hand until RESETBURNER cancels the invoke.
	/// </summary>
	void LOOKMOVE()
	{
		print("LOOK MOVE");
		iTween.LookTo(playerCAMERA, iTween.Hash("looktarget", HAND.transform.position));
		Invoke("LOOKMOVE", Random.Range(0.1f, 0.5f));
	}

	void RESETBURNER()
	{
		captured = 0;
		mode = 0;
		ROOT.ALIVE = 1;
		// LOOKMOVE keeps rescheduling itself, so it has to be cancelled here or the camera would
		// go on turning after the reset.
		CancelInvoke("LOOKMOVE");
		iTween.Stop(playerCAMERA);
		playerCAMERA.transform.Rotate(0,0,0);
		player.transform.Rotate(0,0,0);

		ROOT.SETPLAYERTO("PLAYERSTART");
		ROOT.setMOVE(true);
		ROOT.SETBURNERTO("BURNERRESET");

		anim.SetBool("iswalking", false);
		anim.SetBool("isidle", true);
		anim.SetBool("isattacking", false);

		ROOT.SAVELIVES();

		// Adds the time used in this attempt to the total, measured against the full timeTOTAL.
		// For example, with 45 of 120 seconds left, 75 is added.
		ROOT.totaltime += ROOT.timeTOTAL-ROOT.timeLEFT;
		print ("ADD TIME AFTER BURNER ATTACK " + ROOT.totaltime);
		ROOT.timeLEFT = ROOT.timeTOTAL;

		// Shows the reset UI only when it has been shown fewer than two times and no copy of it is
		// already in the scene.
		if(resetUIshown < 2 && GameObject.Find("LEVELRESET(Clone)") == null)
		{
			ROOT.SHOWUI("LEVELRESET");
			resetUIshown++;
		}
	}

	void LateUpdate ()
	{
		Vector3 targetDir = playerCAMERA.transform.position - burner.transform.position; 
		float angle = Vector3.Angle(transform.forward, targetDir);

		if(mode == 0 && distance < 5)
		{
			iTween.LookUpdate(burner, iTween.Hash("looktarget", playerCAMERA.transform.position, "time", 10f, "axis", "y"));
		
			// The face follows the camera only while the camera is within 80 degrees of this
			// object's forward direction.
			if(Mathf.Abs(angle) < 80)
			{
				iTween.LookUpdate(FACE, iTween.Hash("looktarget", playerCAMERA.transform.position, "time", 0.5f));
			}
		} 
		else if(mode == 1)
		{
			if(Mathf.Abs(angle) < 80)
			{
				iTween.LookUpdate(FACE, iTween.Hash("looktarget", playerCAMERA.transform.position, "time", 0.5f));
			}
		}
	}

	public void ENEMYSTOP()
	{
		theAgent.Stop();
	}

	public void ENEMYRESUME()
	{
		theAgent.Resume();
	}

	// Update is called once per frame
	void Update ()
	{
		// Once mode is 2, after a capture, the destination is no longer refreshed.
		if(mode <= 1)
		{
			theAgent.SetDestination(target.position);
		}

		distance = Vector3.Distance(target.position, transform.position);

		// A squared speed of 0.1 is a speed of about 0.32. This check and the next are exclusive,
		// so while not captured each frame sets exactly one of idle or walking.
		if(theAgent.velocity.sqrMagnitude <= 0.1 && captured == 0)
		{
			anim.SetBool("isidle", true);
			anim.SetBool("iswalking", false);
			anim.SetBool("isattacking", false);
			mode = 0;
		}

		if(theAgent.velocity.sqrMagnitude > 0.1 && captured == 0)
		{
			anim.SetBool("iswalking", true);
			anim.SetBool("isidle", false);
			anim.SetBool("isattacking", false);
			mode = 1;
		}

	}

	void OnTriggerEnter(Collider col) {
		Debug.Log("TRIGGER COLLISION!!!!!!!!!!!!!!!");

		// Only a collider tagged Player counts, and only while ROOT.ONFLOOR is 1.
		if (col.gameObject.tag=="Player" && ROOT.ONFLOOR == 1) 
		{
			anim.SetBool("isattacking", true);
			anim.SetBool("iswalking", false);
			anim.SetBool("isidle", false);
			ROOT.CLOSEALLUI();
			ROOT.ALIVE = 0;
			captured = 1;
			mode = 2;
			ROOT.setMOVE(false);

			// The camera first turns to the face. LOOKMOVE takes over 0.1 seconds later and aims
			// it at the hand.
			iTween.LookTo(playerCAMERA, iTween.Hash("looktarget", FACE.transform.position));
			iTween.LookTo(burner, iTween.Hash("looktarget", player.transform.position, "axis", "y"));

			Invoke("LOOKMOVE", 0.1f);
			Invoke("RESETBURNER", 5);

			AUDIO.PLAYRANDOMBURNER();
			GameObject.Find("playerBLOOD").GetComponent<ParticleSystem>().Play();
		}

	}


}
