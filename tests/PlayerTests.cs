/*
 * Builds a player rig like the level's, with the camera under the player body and the arm, gun and
 * multitool nested under the camera, on a 10 by 10 floor. It then drives the rig with held keys,
 * mouse axes, clicks and simulated time. Level runs every test through the same build, an optional
 * callback for props, and the game start; Walk holds a key for a span of simulated seconds. The
 * checks cover movement, jumping and the fall reset, mouse look, both pickup scripts, shooting and
 * bullet targets, and the burner's chase, capture and reset.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

/// <summary>The 001 player in a small level (a 10 x 10 floor at height 0), driven by keys, mouse and frames.</summary>
public class PlayerTests : World
{
	/// <summary>
	/// These fields are filled by each Level call so tests can read the rig's transforms and
	/// animation.
	/// </summary>
	GameObject player, cam, arm, gun, tool;
	globalvars g;

	static GameObject Put(string name, Transform parent, Vector3 at, params Type[] scripts)
	{
		GameObject o = new GameObject(name, scripts);
		// worldPositionStays false makes at a local offset under a parent, or a world position
		// when parent is null.
		o.transform.SetParent(parent, false);
		o.transform.localPosition = at;
		return o;
	}

	static GameObject Box(string name, Transform parent, Vector3 at, Vector3 size, params Type[] scripts)
	{
		GameObject o = Put(name, parent, at, scripts);
		// The collider size is set in local units, so the object's scale stays 1.
		o.AddComponent<BoxCollider>().size = size;
		return o;
	}

	/// <summary>ROOT, the floor, PLAYERSTART and the player on it (camera, arm, gun, multitool), what more adds; then the game starts.</summary>
	void Level(Type pickup = null, Action more = null)
	{
		Engine.Build(() =>
		{
			g = Root().GetComponent<globalvars>();
			// The floor's top is at y 0, and it spans -5 to 5 on x and z.
			Box("floor", null, new Vector3(0, -0.5f, 0), new Vector3(10, 1, 10));
			// PLAYERSTART at (0, 1, 0) is where the player starts and where it is expected to
			// return.
			Put("PLAYERSTART", null, Vector3.up);
			player = Put("PLAYER", null, Vector3.up, typeof(CharacterController), typeof(maincontroller));
			player.tag = "Player";
			// The pickup script defaults to PickupObject; passing pickupOBJECT runs the same
			// checks over the other script.
			cam = Put("PLAYERCAM", player.transform, new Vector3(0, 0.8f, 0), typeof(Camera), typeof(mouselook), typeof(aimatmouse), typeof(firebullet), pickup ?? typeof(PickupObject));
			cam.tag = "MainCamera";
			// The arm is a small kinematic box ahead of the camera so it can touch walls;
			// armtouching reports that touch through isTOUCHING.
			arm = Box("armANIM", cam.transform, new Vector3(0.4f, -0.4f, 0.6f), Vector3.one * 0.3f, typeof(Animation), typeof(armtouching));
			arm.AddComponent<Rigidbody>().isKinematic = true;
			gun = Put("gun1", arm.transform, Vector3.zero);
			Put("gunlight", gun.transform, Vector3.zero, typeof(Light));
			Put("shootfromhere", gun.transform, Vector3.zero);
			tool = Put("multitool", arm.transform, Vector3.zero);
			if (more != null) more();
		});
		// One frame wakes the scene before startGAME, and nine more let the start settle before
		// input.
		Frames(1);
		g.startGAME();
		Frames(9);
	}

	static void Walk(string key, float seconds)
	{
		Input.Hold(key);
		Seconds(seconds);
		Input.Release(key);
	}

	[Fact]
	public void WalksJumpsSwitchesItemsOpensTheQuitMenuAndComesBackAfterAFall()
	{
		Level();
		Assert.False(gun.activeSelf || tool.activeSelf);
		Walk("w", 0.5f);
		// Half a second of w keeps the player at height 1 and moves it between 2.5 and 3.5 on z,
		// about 5 to 7 units per second.
		Assert.Equal(1, player.transform.position.y, 3);
		Assert.InRange(player.transform.position.z, 2.5f, 3.5f);
		Press("2");
		Assert.True(gun.activeSelf && g.itemMODE == 2);
		Press("3");
		Assert.True(tool.activeSelf && !gun.activeSelf);
		Assert.Equal("armmultitoolidle", arm.GetComponent<Animation>().Playing);
		Press("1");
		Assert.False(gun.activeSelf || tool.activeSelf);
		Press("escape");
		Assert.NotNull(GameObject.Find("QUITGAME(Clone)"));
		Vector3 at = player.transform.position;
		// While the quit menu is open, holding w must leave the position unchanged.
		Walk("w", 0.3f);
		Assert.Equal(at, player.transform.position);
		Press("escape");
		Assert.Null(GameObject.Find("QUITGAME(Clone)"));
		Assert.False(g.quitting || g.mouseactive);
		// Three frames of jump lift the player above 2. Two more seconds forward carry it past the
		// floor edge at z 5, and after 7.5 s of falling it is back at PLAYERSTART.
		Input.Hold("w", "space");
		Frames(3);
		Assert.True(player.transform.position.y > 2);
		Input.Release("space");
		Seconds(2);
		Input.Release("w");
		Seconds(7.5f);
		Assert.Equal(Vector3.up, player.transform.position);
	}

	[Fact]
	public void MouseTurnsBodyAndCameraButNothingTurnsWhileAPopUpIsOpen()
	{
		Level();
		// Both axes at 1 for ten frames must turn the body right (forward.x) and tilt the camera
		// up (forward.y).
		Input.SetAxis("Mouse X", 1);
		Input.SetAxis("Mouse Y", 1);
		Frames(10);
		Assert.True(player.transform.forward.x > 0.2f);
		Assert.True(cam.transform.forward.y > 0.2f);
		// With the quit menu open, ten more frames must turn neither.
		Press("escape");
		Vector3 body = player.transform.forward, view = cam.transform.forward;
		Frames(10);
		Assert.Equal(body, player.transform.forward);
		Assert.Equal(view, cam.transform.forward);
	}

	static GameObject Crate(float z)
	{
		// The crate floats at 1.8, the camera's height (1 + 0.8), with 0.5 sides and the tag the
		// pickup scripts accept.
		GameObject o = Box("crate" + z, null, new Vector3(0, 1.8f, z), Vector3.one * 0.5f);
		o.tag = "Pickupable";
		o.AddComponent<Rigidbody>().useGravity = false;
		return o;
	}

	[Fact]
	public void BothPickUpScriptsCarryAndDropWhatIsInReachOnly()
	{
		foreach (Type pickup in new[] { typeof(PickupObject), typeof(pickupOBJECT) })
		{
			// The reset gives each pickup script a fresh world.
			Engine.Reset();
			GameObject near = null, far = null;
			// The near crate at z 1.5 is in reach; the far one at z 5 is not.
			Level(pickup, () => { near = Crate(1.5f); far = Crate(5); });
			Press("2");
			Press("mouse 1");
			Assert.False(g.carryingsomething);
			Press("1");
			Press("mouse 1");
			Assert.True(g.carryingsomething);
			Walk("w", 0.25f);
			Assert.Equal(cam.transform, near.transform.parent);
			// While carried, the crate is parented to the camera and held exactly 2 ahead of it,
			// even after walking.
			Assert.Equal(cam.transform.position + Vector3.forward * 2, near.transform.position);
			Press("mouse 1");
			Seconds(1);
			Assert.Null(near.transform.parent);
			// Once dropped, the crate falls and rests on the floor at 0.25, half its 0.5 size.
			Assert.Equal(0.25f, near.transform.position.y, 3);
			Press("mouse 1");
			Assert.False(g.carryingsomething || far.transform.parent);
			Assert.Empty(Debug.Errors);
		}
	}

	[Fact]
	public void GunModeShotsFlyAndBurstOnAWallAndTheArmFeelsTheWall()
	{
		// The wall's near face is at z 4.5.
		Level(null, () => Box("wall", null, new Vector3(0, 1, 5), new Vector3(10, 4, 1)));
		// A shot needs gun mode and no open menu; in hand mode, and in gun mode with the quit menu
		// open, no bullet spawns.
		Press("mouse 0");
		Assert.Null(GameObject.Find("bullet(Clone)"));
		Press("2", "escape");
		Press("mouse 0");
		Assert.Null(GameObject.Find("bullet(Clone)"));
		Press("escape");
		Press("mouse 0");
		GameObject shot = GameObject.Find("bullet(Clone)");
		Frames(3);
		// Three frames after firing, the bullet is between camera and wall. Within 0.5 s it hits
		// the wall, is destroyed and leaves white particles, after one lazer and one LAZERHIT
		// sound.
		Assert.InRange(shot.transform.position.z, 0.5f, 4);
		Assert.Equal("armgunshoot", arm.GetComponent<Animation>().Playing);
		Seconds(0.5f);
		Assert.False(shot);
		Assert.NotNull(GameObject.Find("WHITEPARTICLES(Clone)"));
		Assert.StartsWith("SFX/lazer", Sfx.Played[0].name);
		Assert.StartsWith("SFX/LAZERHIT", Sfx.Played[1].name);
		Assert.Equal(2, Sfx.Played.Count);
		// Walking 1 s forward presses the arm box against the wall, giving isTOUCHING 1; backing
		// off for 0.3 s releases it.
		Walk("w", 1);
		Assert.Equal(1, g.isTOUCHING);
		Walk("s", 0.3f);
		Assert.Equal(0, g.isTOUCHING);
	}

	static void Rig(string name, float z, Type hit)
	{
		GameObject rig = Put(name, null, new Vector3(0, 1.8f, z), typeof(spycamcontrol));
		Box("spycam", rig.transform, Vector3.zero, Vector3.one, hit);
		// Every position marker sits at the rig's origin, the same place as its hit box.
		foreach (string p in new[] { "STARTPOS", "POS1", "POS2", "POS3", "POS4", "POS5" }) Put(p, rig.transform, Vector3.zero);
	}

	[Fact]
	public void BulletsBreakBoxesScoreOnSpycamsAndSpinAndRunTargets()
	{
		moveupmovedown lift = null;
		Level(null, () =>
		{
			// box, rig1, rig2 and the target stand in one line at z 3, 5, 7 and 9, so each shot
			// must remove the nearest one left.
			Box("box", null, new Vector3(0, 1.8f, 3), Vector3.one, typeof(bullethit));
			Rig("rig1", 5, typeof(spycamHIT));
			Rig("rig2", 7, typeof(spycamhit));
			lift = new GameObject("lift").AddComponent<moveupmovedown>();
			lift.time = 5;
			Box("target", null, new Vector3(0, 1.8f, 9), Vector3.one, typeof(spinme), typeof(runsomething)).GetComponent<runsomething>().targetOBJECT = lift.gameObject;
		});
		Press("2");
		foreach (string gone in new[] { "box", "rig1", "rig2" })
		{
			Press("mouse 0");
			Seconds(0.6f);
			Assert.Null(GameObject.Find(gone));
		}
		Assert.NotNull(GameObject.Find("PIXELPARTICLES(Clone)"));
		// The box and both spycams, one per hit script, leave the score at 2000.
		Assert.Equal(2000, g.score);
		// The last shot hits the target, which must log, play the spin sound and schedule setmode1
		// on the lift.
		Press("mouse 0");
		Seconds(0.6f);
		Assert.True(Logged("TARGET HIT"));
		Assert.Contains(Sfx.Played, c => c.name == "SFX/spin1");
		Assert.True(lift.IsInvoking("setmode1"));
	}

	/// <summary>The burner 6 m ahead of the player, its target 3 m ahead; ROOT.ONFLOOR as the scene sets it.</summary>
	GameObject Burner(int onfloor)
	{
		GameObject burner = null;
		Level(null, () =>
		{
			// The burner is a 1 by 2 by 1 trigger 6 ahead of the player.
			burner = Box("burner", null, new Vector3(0, 1, 6), new Vector3(1, 2, 1), typeof(AudioSource), typeof(Animator), typeof(NavMeshAgent), typeof(AIBURNER));
			burner.GetComponent<BoxCollider>().isTrigger = true;
			burner.GetComponent<AIBURNER>().target = Put("burnertarget", null, new Vector3(0, 1, 3)).transform;
			Put("spine.006", burner.transform, Vector3.up);
			Put("hand.R", burner.transform, Vector3.right);
			Put("playerBLOOD", null, Vector3.zero, typeof(ParticleSystem));
			Put("BURNERRESET", null, new Vector3(-4, 1, -4));
			// ONFLOOR is set inside the build, so it is in place before the burner wakes.
			g.ONFLOOR = onfloor;
		});
		return burner;
	}

	[Fact]
	public void BurnerWalksIdlesCapturesThePlayerOnTheFloorAndResetsAfterFiveSeconds()
	{
		// The burner starts walking; after 1 s it is idle at its target at z 3.
		GameObject burner = Burner(1);
		Animator anim = burner.GetComponent<Animator>();
		Assert.True(anim.GetBool("iswalking"));
		Seconds(1);
		Assert.True(anim.GetBool("isidle"));
		Assert.Equal(new Vector3(0, 1, 3), burner.transform.position);
		// Walking 0.5 s reaches the burner, which attacks, plays the blood particles and stops
		// movement.
		Walk("w", 0.5f);
		Assert.True(anim.GetBool("isattacking"));
		Assert.True(Find<ParticleSystem>("playerBLOOD").isPlaying);
		Assert.False(g.move);
		// Five seconds later the player and burner are back at their starts, the reset screen is
		// open with the mouse active, and one life is used.
		Seconds(5);
		Assert.Equal(Vector3.up, player.transform.position);
		Assert.Equal(new Vector3(-4, 1, -4), burner.transform.position);
		Assert.NotNull(GameObject.Find("LEVELRESET(Clone)"));
		Assert.True(g.move && g.mouseactive && anim.GetBool("isidle"));
		Assert.Equal(1, g.livesused);
		g.CLOSEALLUI();
		Frames(1);
		Assert.Null(GameObject.Find("LEVELRESET(Clone)"));
		Assert.Equal(0, g.UIopen);
	}

	[Fact]
	public void BurnerLeavesAPlayerWhoIsNotOnTheFloor()
	{
		// With ONFLOOR 0 the burner only logs the trigger collision; it never attacks, movement
		// stays on, and no reset screen appears.
		GameObject burner = Burner(0);
		Seconds(1);
		Walk("w", 0.5f);
		Seconds(5.5f);
		Assert.True(Logged("TRIGGER COLLISION") && g.move);
		Assert.False(burner.GetComponent<Animator>().GetBool("isattacking"));
		Assert.Null(GameObject.Find("LEVELRESET(Clone)"));
	}
}
