/*
 * Runs the moving-object scripts frame by frame and checks where things are at set times. Obj
 * places a new object, Under parents one object under another while keeping its given position as
 * a local offset, and Near compares vectors to within 0.001. Lift builds ROOT with aimatmouse, a
 * camera aimed at a lift switch and the lift itself, and both lift tests use it. The other tests
 * build their scenes in Engine.Build and read positions, rotations, scales, texture offsets,
 * Debug.Lines and Sfx.Played.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The scripts that move things with iTween or by themselves, driven by frames and their own handlers.</summary>
public class TweenTests : World
{
	static GameObject Obj(string name, float x, float y, float z, params Type[] types)
	{
		GameObject g = new GameObject(name, types);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Under(GameObject parent, GameObject child) { child.transform.SetParent(parent.transform, false); return child; }

	static void Near(Vector3 want, Vector3 got) { Assert.True(Vector3.Distance(want, got) < 1e-3f, "want " + want + " got " + got); }

	[Fact]
	public void SpycamGoesToStartThenPos1ThenPatrolsFacingThePlayer()
	{
		Root();
		GameObject cam = null, player = null;
		Engine.Build(() =>
		{
			player = Obj("PLAYERCAM", 0, 0, -5);
			GameObject rig = Obj("rig", 0, 0, 0, typeof(spycamcontrol));
			rig.GetComponent<spycamcontrol>().movespeed = 2;
			cam = Under(rig, Obj("spycam", 0, 0, 0));
			string[] names = { "STARTPOS", "POS1", "POS2", "POS3", "POS4", "POS5" };
			// The markers all sit at y = 3, with x = i % 3 − 1 and z = i / 3; for example, POS4 (i
			// = 4) is at (0,3,1).
			for (int i = 0; i < 6; i++) Under(rig, Obj(names[i], i % 3 - 1, 3, i / 3));
		});
		List<string> visits = new List<string>();
		for (int f = 0; f < 900; f++)
		{
			Frames(1);
			// A frame counts as a visit when the camera is within 0.001 of a marker. A repeat of
			// the last visit is not added, so visits lists the path in order.
			Transform at = cam.transform.parent.Cast<Transform>().FirstOrDefault(m => m != cam.transform && Vector3.Distance(m.position, cam.transform.position) < 1e-3f);
			if (at != null && (visits.Count == 0 || visits.Last() != at.name)) visits.Add(at.name);
		}
		Assert.Equal(new[] { "STARTPOS", "POS1" }, visits.Take(2));
		Assert.True(visits.Count >= 5, string.Join(",", visits));
		// After 900 frames the camera faces the player to within 2 degrees.
		Assert.True(Vector3.Angle(player.transform.position - cam.transform.position, cam.transform.forward) < 2);
	}

	/// <summary>ROOT with aimatmouse, the main camera looking at the lift's switch, and a lift 3 up in 2 s.</summary>
	static GameObject Lift(out globalvars g, out GameObject button)
	{
		globalvars vars = Root(typeof(aimatmouse)).GetComponent<globalvars>();
		GameObject lift = null, b = null;
		Engine.Build(() =>
		{
			vars.ARM = new GameObject("ARM", typeof(Animation));
			// The camera at (0,1,-3) looks along +z at the switch at (0,1,0), which makes
			// LOOKINGAT read "LIFTSWITCH" two frames later.
			Obj("Main Camera", 0, 1, -3, typeof(Camera)).tag = "MainCamera";
			lift = Obj("lift", 0, 0, 0, typeof(liftcontroller));
			lift.GetComponent<liftcontroller>().MOVEBY = 3;
			lift.GetComponent<liftcontroller>().TIME = 2;
			b = Under(lift, Obj("LIFTSWITCH", 0, 1, 0, typeof(liftswitchpressed), typeof(BoxCollider)));
			b.GetComponent<liftswitchpressed>().SWITCHID = 1;
		});
		g = vars;
		button = b;
		return lift;
	}


	[Fact]
	public void LiftGoesUpOnAPressIgnoresPressesWhileMovingAndComesDownAfterFiveSeconds()
	{
		globalvars g;
		GameObject button, lift = Lift(out g, out button);
		// CLOSEUI is called before clicking; the next test expects a click made before this call
		// to have no effect.
		g.CLOSEUI();
		Frames(2);
		Assert.Equal("LIFTSWITCH", g.LOOKINGAT);
		Press("mouse 0");
		Seconds(1);
		// One second into the 2 s ride the lift is at about 1.5 of its 3 units. A press during the
		// ride is ignored, as the single "GOING UP" line shows.
		Assert.Equal(1.5f, lift.transform.position.y, 1);
		Engine.Call(lift.GetComponent<liftcontroller>(), "SWITCHPRESSED");
		Seconds(1.1f);
		Assert.Equal(3f, lift.transform.position.y, 3);
		Assert.Equal(0f, button.transform.localPosition.z, 3);
		Assert.Equal(1, Debug.Lines.Count(l => l == "GOING UP"));
		Assert.True(Logged("LIFT MOVE UP COMPLETED") && !Logged("GOING DOWN"));
		Seconds(4.8f);
		// The lift reaches the top at about 2 s and is still at 3 at 6.9 s.
		Assert.Equal(3f, lift.transform.position.y, 3);
		Seconds(1.2f);
		Engine.Call(lift.GetComponent<liftcontroller>(), "SWITCHPRESSED");
		Seconds(1.1f);
		// By 9.2 s the lift is down and the lift sound has played twice, once for each ride.
		Assert.Equal(0f, lift.transform.position.y, 3);
		Assert.True(Logged("LIFT MOVE DOWN COMPLETED"));
		Assert.Equal(2, Sfx.Played.Count(c => c.name == "SFX/SFX-lift4"));
		// Up, down before the return, up again: the first ride's return does not cut the last ride.
		foreach (float wait in new[] { 2.1f, 2.1f, 3f })
		{
			Engine.Call(lift.GetComponent<liftcontroller>(), "SWITCHPRESSED");
			Seconds(wait);
		}
		Assert.Equal(3f, lift.transform.position.y, 3);
	}

	[Fact]
	public void LiftSwitchTakesOnlyAHandClickOnItWithNoPopUpOpen()
	{
		globalvars g;
		GameObject button, lift = Lift(out g, out button);
		Frames(2);
		Press("mouse 0");
		g.CLOSEUI();
		// Clicks are tried with a pop-up open, before RESETTOIDLE, and with the camera turned
		// away, and none logs a switch press. Only the click made with the camera back on the
		// switch raises the lift.
		Engine.Call(g, "RESETTOIDLEMULTITOOL");
		Press("mouse 0");
		Engine.Call(g, "RESETTOIDLE");
		GameObject.Find("Main Camera").transform.eulerAngles = new Vector3(0, 90, 0);
		Frames(1);
		Press("mouse 0");
		Assert.False(Logged("LIFT SWITCH PRESSED"));
		GameObject.Find("Main Camera").transform.eulerAngles = Vector3.zero;
		Frames(1);
		Press("mouse 0");
		Seconds(2.1f);
		Assert.Equal(3f, lift.transform.position.y, 3);
	}

	[Fact]
	public void PressurePadSinksUnderAPickupableAndRaisesItsTarget()
	{
		Root();
		GameObject pad = null, door = null, box = null, runpad = null;
		Engine.Build(() =>
		{
			door = Obj("door", 5, 0, 0, typeof(moveupmovedown));
			door.GetComponent<moveupmovedown>().amount = 2;
			door.GetComponent<moveupmovedown>().time = 1;
			pad = Obj("pad", 0, 0, 0, typeof(pressurepad), typeof(BoxCollider));
			pad.GetComponent<pressurepad>().targetOBJECT = door;
			pad.GetComponent<pressurepad>().loweramount = -0.1f;
			pad.GetComponent<BoxCollider>().isTrigger = true;
			pad.GetComponent<BoxCollider>().size = new Vector3(2, 1, 2);
			box = Obj("box", 0, 5, 0, typeof(BoxCollider), typeof(Rigidbody));
			box.tag = "Pickupable";
			box.GetComponent<Rigidbody>().useGravity = false;
			runpad = Obj("runpad", -5, 0, 0, typeof(RUNpressurepad));
			runpad.GetComponent<RUNpressurepad>().loweramount = -0.2f;
			runpad.GetComponent<RUNpressurepad>().upperamount = 0.3f;
		});
		Frames(1);
		// The box is moved inside the pad's 2 × 1 × 2 trigger. It has no gravity, so it stays
		// where it was placed.
		box.transform.position = new Vector3(0, 0.3f, 0);
		Frames(2);
		// Under the box the pad drops straight to its loweramount of −0.1, and within 1.1 s the
		// target door has risen by its amount, 2.
		Assert.Equal(-0.1f, pad.transform.position.y, 4);
		Seconds(1.1f);
		Assert.Equal(2f, door.transform.position.y, 3);
		box.transform.position = new Vector3(0, 5, 0);
		Seconds(0.25f);
		// Once the box leaves, the pad eases back up, reaching about −0.05 after 0.25 s and 0 by
		// 1.25 s, while the door goes back down.
		Assert.Equal(-0.05f, pad.transform.position.y, 1);
		Seconds(1);
		Assert.Equal(0f, pad.transform.position.y, 4);
		Assert.Equal(0f, door.transform.position.y, 3);
		moveupmovedown mover = door.GetComponent<moveupmovedown>();
		Engine.Call(mover, "RUN");
		// Two RUN calls made at once still leave the door raised after 1.1 s, and a third call
		// brings it down.
		Engine.Call(mover, "RUN");
		Seconds(1.1f);
		Assert.Equal(2f, door.transform.position.y, 3);
		Engine.Call(mover, "RUN");
		Seconds(1.1f);
		Assert.Equal(0f, door.transform.position.y, 3);
		Engine.Call(runpad.GetComponent<RUNpressurepad>(), "LOWER");
		// LOWER snaps the pad straight to −0.2. RAISE eases it to 0.3 over about a second, passing
		// about 0.05 at 0.5 s.
		Assert.Equal(-0.2f, runpad.transform.position.y, 4);
		Engine.Call(runpad.GetComponent<RUNpressurepad>(), "RAISE");
		Seconds(0.5f);
		Assert.Equal(0.05f, runpad.transform.position.y, 2);
		Seconds(0.6f);
		Assert.Equal(0.3f, runpad.transform.position.y, 4);
	}

	[Fact]
	public void MoversChangeTheirObjectsAsTheySay()
	{
		Root();
		GameObject pusher = null, pinger = null, seesaw = null, spinner = null, tumbler = null, puddle = null, water = null, belt = null, follower = null, sparks = null, gone = null, gone2 = null, crate = null;
		Engine.Build(() =>
		{
			pusher = Obj("pusher", 0, 0, 0, typeof(moveobject));
			pusher.GetComponent<moveobject>().xdir = true;
			pusher.GetComponent<moveobject>().pusherdistance = 2;
			pusher.GetComponent<moveobject>().pusherspeed = 1;
			pinger = Obj("pinger", 0, 0, 0, typeof(pingpongmove));
			pinger.GetComponent<pingpongmove>().Y = true;
			pinger.GetComponent<pingpongmove>().distance = 1;
			pinger.GetComponent<pingpongmove>().timetomove = 1;
			seesaw = Obj("seesaw", 0, 0, 0, typeof(moveseesaw));
			spinner = Obj("spinner", 0, 0, 0, typeof(rotator));
			spinner.GetComponent<rotator>().speedx = 90;
			tumbler = Obj("tumbler", 0, 0, 0, typeof(ROTATEall3axis));
			puddle = Obj("puddle", 0, 0, 0, typeof(puddlegrow));
			puddle.transform.localScale = new Vector3(2, 1, 2);
			water = Obj("water", 0, 0, 0, typeof(MeshRenderer), typeof(scrolluvs));
			belt = Obj("belt", 0, 0, 0, typeof(MeshRenderer), typeof(scrolluvsbasic));
			follower = Obj("follower", 0, 0, 0, typeof(OBJECTposition));
			follower.GetComponent<OBJECTposition>().OBJECTTOSTICKTO = pusher;
			sparks = Obj("sparks", 0, 0, 0, typeof(particleDestroyer));
			gone = Obj("gone", 0, 0, 0, typeof(onloaddestroy));
			gone2 = Obj("gone2", 0, 0, 0, typeof(destroyonload));
			crate = Obj("crate", 1, 5, 0, typeof(resetonlost));
		});
		// Before any frame runs, the pinger is already at −distance and the puddle's scale is 0.
		// By the first frame both destroy scripts have removed their objects and the tumbler has
		// turned.
		Assert.Equal(-1f, pinger.transform.position.y, 4);
		Assert.Equal(0f, puddle.transform.localScale.x, 4);
		Quaternion tumble = tumbler.transform.rotation;
		Frames(1);
		Assert.True(gone == null && gone2 == null);
		Assert.NotEqual(tumble, tumbler.transform.rotation);
		// The crate is sent to y = −60 and is expected back at its start point (1,5,0) with a pop
		// sound by the 1 s mark.
		crate.transform.position = new Vector3(3, -60, 0);
		// 1 − Time.time tops the clock up to exactly 1 s of game time, so the checks below read
		// values at that mark.
		Seconds(1 - Time.time);
		Near(new Vector3(1, 5, 0), crate.transform.position);
		Assert.Equal("SFX/SFX-pop", Sfx.Played.Last().name);
		Assert.Equal(0.542f, puddle.transform.localScale.x, 2);
		// At 1 s the pusher is 2 units along x at speed 1 and the follower sits on it. The pinger
		// is back at 0, the spinner has turned 90 degrees, and both textures have scrolled by
		// 0.05.
		Near(new Vector3(2, 0, 0), pusher.transform.position);
		Near(pusher.transform.position, follower.transform.position);
		Assert.Equal(0f, pinger.transform.position.y, 3);
		Assert.Equal(90f, Quaternion.Angle(Quaternion.identity, spinner.transform.rotation), 1);
		Assert.Equal(0.05f, water.GetComponent<Renderer>().material.mainTextureOffset.y, 3);
		Assert.Equal(0.05f, belt.GetComponent<Renderer>().material.mainTextureOffset.x, 3);
		Seconds(0.5f);
		// The pusher heads back: x is 1 at 1.5 s and 0 at 2 s, while the pinger goes down to −0.5.
		// The sparks object has been removed by 2 s.
		Assert.Equal(1f, pusher.transform.position.x, 3);
		Assert.Equal(-0.5f, pinger.transform.position.y, 3);
		Seconds(0.5f);
		Near(Vector3.zero, pusher.transform.position);
		Assert.True(sparks == null);
		float low = 0, high = 0;
		// Over 420 frames the seesaw's rotation z component swings to about ±0.2. The puddle
		// approaches a scale of 2 and reaches (2,1,2) a second later.
		for (int f = 0; f < 420; f++)
		{
			Frames(1);
			low = Math.Min(low, seesaw.transform.rotation.z);
			high = Math.Max(high, seesaw.transform.rotation.z);
		}
		Assert.InRange(high, 0.19f, 0.21f);
		Assert.InRange(low, -0.21f, -0.19f);
		Assert.InRange(puddle.transform.localScale.x, 1.99f, 1.999f);
		Seconds(1);
		Near(new Vector3(2, 1, 2), puddle.transform.localScale);
	}

	[Fact]
	public void CameraToolsMoveReturnAndZoom()
	{
		Root();
		GameObject cam = null, tools = null, tools001 = null;
		Engine.Build(() =>
		{
			cam = Obj("Main Camera", 0, 1, 0, typeof(Camera));
			cam.tag = "MainCamera";
			Obj("CAM1", 4, 2, 6).transform.eulerAngles = new Vector3(10, 90, 0);
			tools = Obj("tools", 0, 0, 0, typeof(CAMERAMOVETOOLS));
			tools001 = Obj("tools001", 0, 0, 0, typeof(cameramovetools));
		});
		Frames(1);
		// Both camera tool scripts run the same sequence through dynamic, so each must have these
		// method and field names.
		foreach (dynamic t in new object[] { tools.GetComponent<CAMERAMOVETOOLS>(), tools001.GetComponent<cameramovetools>() })
		{
			// Movetotarget eases the camera to CAM1's position and rotation over 1 s, with
			// cameramoving true until it finishes. Movetoprevious then takes it back to (0,1,0).
			t.Movetotarget("CAM1", 1f);
			Seconds(0.5f);
			Assert.True((bool)t.cameramoving);
			Seconds(0.55f);
			Assert.False((bool)t.cameramoving);
			Near(new Vector3(4, 2, 6), cam.transform.position);
			Assert.True(Quaternion.Angle(Quaternion.Euler(10, 90, 0), cam.transform.rotation) < 0.1f);
			t.Movetoprevious(1f);
			Seconds(1.1f);
			Assert.False((bool)t.cameramoving);
			Near(new Vector3(0, 1, 0), cam.transform.position);
			Assert.True(Quaternion.Angle(Quaternion.identity, cam.transform.rotation) < 0.1f);
			// The field of view goes from 30 to 70 over 1 s, passing 50 at the halfway point.
			t.FOVIN2OUT(30f, 70f, 1f);
			Seconds(0.5f);
			Assert.Equal(50f, cam.GetComponent<Camera>().fieldOfView, 1);
			Seconds(0.55f);
			Assert.Equal(70f, cam.GetComponent<Camera>().fieldOfView, 3);
			Assert.False((bool)t.cameramoving);
			// The shake moves the camera while it runs and leaves it back at (0,1,0).
			t.Camerashake(0.5f, 0.5f, 0f, 1f);
			Seconds(0.5f);
			Assert.True((bool)t.cameramoving && cam.transform.position != new Vector3(0, 1, 0));
			Seconds(0.55f);
			Assert.False((bool)t.cameramoving);
			Near(new Vector3(0, 1, 0), cam.transform.position);
			t.cameraFadeout(0.8f, 2f);
		}
		// Each script's fade is expected to log one line, giving two in total.
		Assert.Equal(2, Debug.Lines.Count(l => l == "iTween camera fade to 0.8 over 2 s"));
	}
}
