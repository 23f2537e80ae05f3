/*
 * Builds small scenes through the World base class and drives the level's own scripts with key
 * presses, mouse axes, direct calls and simulated frames, then checks globalvars state, saved
 * PlayerPrefs, played sounds and scene objects. Level and Hud create the objects those scripts
 * look up by name or tag inside one Engine.Build, so they all wake together. Box, Zone and Crystal
 * place colliders at fixed coordinates so the camera ray and the trigger checks hit them. Tests
 * that check saving call Reload between two builds. Reload first demands no logged errors, then
 * restarts the engine over the reloaded preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

public class LevelObjectTests : World
{
	/// <summary>ROOT, SFX, a floor and the player as the level joins them (body, aiming camera, arm, gun, multitool), woken together.</summary>
	static globalvars Level(Action more = null, bool mouse = false)
	{
		// root is captured inside the build callback, and its globalvars is read only after the
		// whole scene exists.
		GameObject root = null;
		Engine.Build(() =>
		{
			root = new GameObject("ROOT", typeof(globalvars), typeof(audiomanager));
			new GameObject("SFX", typeof(AudioSource));
			// Here the pickup script sits on the player body; PlayerTests puts it on the camera
			// instead.
			GameObject player = new GameObject("PLAYER", typeof(CharacterController), typeof(maincontroller), typeof(PickupObject));
			player.tag = "Player";
			GameObject cam = new GameObject("Main Camera", typeof(Camera), typeof(aimatmouse));
			cam.tag = "MainCamera";
			cam.transform.SetParent(player.transform, false);
			// The camera sits 0.8 above the player origin, level with the boxes the tests place at
			// y 0.8, so a flat view ray meets them.
			cam.transform.localPosition = new Vector3(0, 0.8f, 0);
			// Only the crystal test asks for mouselook, because it turns the view through the
			// Mouse X axis instead of setting the rotation directly.
			if (mouse) cam.AddComponent<mouselook>();
			new GameObject("armANIM", typeof(Animation));
			new GameObject("gun1");
			new GameObject("multitool");
			// The unit collider scaled to 40 by 40 puts the floor's top at y -1, below every box
			// the tests place.
			Box("floor", 0, -1.5f, 0).transform.localScale = new Vector3(40, 1, 40);
			// more runs in the same build, so extra objects wake in the same pass as ROOT and the
			// player.
			if (more != null) more();
		});
		return root.GetComponent<globalvars>();
	}

	/// <summary>
	/// Extra component types are created with the object, and a unit BoxCollider is then added
	/// before the object is moved to the world position.
	/// </summary>
	static GameObject Box(string name, float x, float y, float z, params Type[] types)
	{
		GameObject g = new GameObject(name, types);
		g.AddComponent<BoxCollider>();
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Zones are triggers at ground height, so entering them fires events instead of blocking the
	/// player.
	/// </summary>
	static GameObject Zone(string name, float x, float z) { GameObject g = Box(name, x, 0, z); g.GetComponent<BoxCollider>().isTrigger = true; return g; }
	/// <summary>
	/// Crystals stand at y 0.8, the camera's height, so a level look along an axis hits them.
	/// </summary>
	static T Crystal<T>(string name, float x, float z) where T : Component { return Box(name, x, 0.8f, z, typeof(T)).GetComponent<T>(); }
	static Transform Player { get { return GameObject.Find("PLAYER").transform; } }
	static Animation Arm { get { return Find<Animation>("armANIM"); } }
	/// <summary>
	/// Saved data survives the engine reset, which is what lets a second build check that progress
	/// was kept.
	/// </summary>
	static void Reload() { Assert.Empty(Debug.Errors); PlayerPrefs.Reload(); Engine.Reset(); }

	[Fact]
	public void TheCameraRaySetsWhatThePlayerLooksAtAndNothingClearsIt()
	{
		GameObject crate = null, lamp = null;
		// The crate is 5 ahead on z and the lamp 5 to the side on x, so yaw 0 and yaw 90 each aim
		// the ray at one of them.
		globalvars g = Level(() => { crate = Box("crate", 0, 0.8f, 5); lamp = Box("lamp", 5, 0.8f, 0); });
		Frames(1);
		Assert.Equal("crate", g.LOOKINGAT);
		Assert.Same(crate, g.HITOBJECT);
		Camera.main.transform.rotation = Quaternion.Euler(0, 90, 0);
		Frames(1);
		Assert.Equal("lamp", g.LOOKINGAT);
		Assert.Same(lamp, g.HITOBJECT);
		// Pitching up 80 degrees aims past every object; the look target must fall back to an
		// empty string and a null hit instead of keeping the last hit.
		Camera.main.transform.rotation = Quaternion.Euler(-80, 0, 0);
		Frames(1);
		Assert.Equal("", g.LOOKINGAT);
		Assert.Null(g.HITOBJECT);
	}

	[Fact]
	public void TurningOntoCrystal3AndClickingCollectsItForGood()
	{
		// Stretching the crystal to 8 along z lets the turning view cross it over a range of yaw
		// rather than at one exact angle.
		Action scene = () => { Crystal<collectcrystal>("crystal3", 5, 0).ID = 3; GameObject.Find("crystal3").transform.localScale = new Vector3(1, 1, 8); };
		globalvars g = Level(scene, true);
		// The game is started before mouse input is fed, because later input and clicks are
		// expected to count only once the game runs.
		Engine.Call(g, "startGAME");
		Frames(10);
		Assert.Equal("", g.LOOKINGAT);
		// Mouse X at 5 for six frames, then ten frames at rest, is expected to turn the view right
		// until it rests on the crystal at x 5.
		Input.SetAxis("Mouse X", 5);
		Frames(6);
		Input.SetAxis("Mouse X", 0);
		Frames(10);
		Assert.Equal("crystal3", g.LOOKINGAT);
		Press("mouse 0");
		Assert.Null(GameObject.Find("crystal3"));
		// One collect gives 1000 points, one crystal and a saved crystal3got flag of 1.
		Assert.Equal(new[] { 1000, 1, 1 }, new[] { g.score, g.crystalsgot, PlayerPrefs.GetInt("crystal3got") });
		Assert.Equal(1, Played("SFX/SFX-crystalcollect"));
		Assert.Contains("armtakeobject", Arm.Clips);
		Reload();
		// The rebuilt scene has no mouse and no click, so the saved flag alone must remove the
		// crystal and restore the count.
		g = Level(scene);
		Frames(1);
		Assert.NotNull(GameObject.Find("crystal3"));
		// The crystal still exists on the first frame and is gone within 0.2 s, so the removal
		// follows a short delay after the scene wakes.
		Seconds(0.2f);
		Assert.Null(GameObject.Find("crystal3"));
		Assert.Equal(1, g.crystalsgot);
	}

	[Fact]
	public void SecretCrystalsSaySoClicksNeedTheHandAndTimelineCrystalsCountToTen()
	{
		// crystal2 is straight ahead; crystal7 uses the other script, collectCRYSTAL, and stands
		// to the right at x 5.
		globalvars g = Level(() => { Crystal<collectcrystal>("crystal2", 0, 5).ID = 2; Crystal<collectCRYSTAL>("crystal7", 5, 0).ID = 7; });
		g.startGAME();
		Frames(10);
		// In mode 2 a click leaves the crystal; only mode 1, the hand, collects it.
		Press("2");
		Press("mouse 0");
		Assert.NotNull(GameObject.Find("crystal2"));
		Press("1");
		Press("mouse 0");
		Assert.Null(GameObject.Find("crystal2"));
		Assert.Equal("YOU COLLECTED A SECRET CRYSTAL", g.TEXTMESSAGE);
		Assert.Equal(1, PlayerPrefs.GetInt("crystal2got"));
		Camera.main.transform.rotation = Quaternion.Euler(0, 90, 0);
		// A mouse click alone does not collect crystal7. It goes only after LOOKPRESSED and one
		// frame, and its message counts both crystals against ten.
		Press("mouse 0");
		Assert.NotNull(GameObject.Find("crystal7"));
		g.LOOKPRESSED();
		Frames(1);
		Assert.Null(GameObject.Find("crystal7"));
		Assert.Equal("YOU COLLECTED A CRYSTAL - YOU HAVE 2 of 10", g.TEXTMESSAGE);
	}

	[Fact]
	public void TheArmPlaysEachActionInItsModeThenReturnsToIdle()
	{
		// The box floats without gravity 2 ahead, in reach of the hand, and is tagged so the
		// pickup script accepts it.
		globalvars g = Level(() => { GameObject box = Box("box", 0, 0.8f, 2, typeof(Rigidbody)); box.tag = "Pickupable"; box.GetComponent<Rigidbody>().useGravity = false; });
		g.startGAME();
		Frames(10);
		// Each action animation ends within 0.5 s and falls back to the idle of the current mode;
		// here multitool use returns to multitool idle while itemMODE stays 3.
		Press("3");
		Press("mouse 0");
		Assert.Equal("armmultitooluse", Arm.Playing);
		Seconds(0.5f);
		Assert.Equal("armmultitoolidle", Arm.Playing);
		Assert.Equal(3, g.itemMODE);
		Press("2");
		// TAKEOBJECT in gun mode starts no take animation and leaves the gun idle.
		g.TAKEOBJECT();
		Assert.Equal("armgunidle", Arm.Playing);
		Press("1");
		g.TAKEOBJECT();
		Assert.Equal("armtakeobject", Arm.Playing);
		Seconds(0.5f);
		Assert.Equal("armhandidle", Arm.Playing);
		// The right button toggles carrying: the first press levitates the box, the second returns
		// to hand idle.
		Press("mouse 1");
		Assert.Equal("armlevitate", Arm.Playing);
		Assert.True(g.carryingsomething);
		Press("mouse 1");
		Assert.Equal("armhandidle", Arm.Playing);
		Press("2");
		// LEVITATE from gun mode switches back to mode 1 and hides the gun before levitating.
		g.LEVITATE();
		Assert.Equal(new[] { "armlevitate", "1", "False" }, new[] { Arm.Playing, g.itemMODE.ToString(), g.gun1.activeSelf.ToString() });
	}

	[Fact]
	public void AResetPutsPlayerAndBurnerAtTheirStartsAndAddsTheAttemptsTime()
	{
		// Both start markers are trigger zones at ground height; the burner carries only a
		// NavMeshAgent.
		globalvars g = Level(() => { Zone("PLAYERSTART", 3, 4); Zone("BURNERRESET", -6, 2); new GameObject("burner", typeof(NavMeshAgent)); });
		Frames(1);
		// With totaltime 10 and 45 s left, the reset is expected to raise totaltime to 85.
		// Movement is switched off first, so the reset must turn it back on.
		g.totaltime = 10;
		g.timeLEFT = 45;
		g.setMOVE(false);
		// The start marker is turned 90 degrees to check that the player takes its rotation as
		// well as its position.
		GameObject.Find("PLAYERSTART").transform.rotation = Quaternion.Euler(0, 90, 0);
		g.RESETPLAYERANDBURNER();
		Assert.Equal(85f, g.totaltime);
		Assert.Equal(new Vector3(3, 0, 4), Player.position);
		Assert.Equal(1f, Quaternion.Dot(Player.rotation, Player.rotation), 4);
		Assert.True(Quaternion.Angle(Quaternion.Euler(0, 90, 0), Player.rotation) < 0.1f);
		Assert.Equal(new Vector3(-6, 0, 2), GameObject.Find("burner").transform.position);
		Assert.True(g.move);
		Assert.Equal(1, Played("SFX/SFX-gasp2"));
	}

	[Fact]
	public void EachDoorOpensOnceWithItsMessageAndSound()
	{
		// No level is built here; there is only ROOT and four named door objects.
		globalvars g = Root().GetComponent<globalvars>();
		Engine.Build(() => { for (int i = 1; i <= 4; i++) new GameObject("door" + i); });
		Frames(1);
		for (int i = 1; i <= 4; i++)
		{
			g.OPENDOOR(i, "door" + i, 2.5f);
			Assert.Equal("DOOR " + i + " OPENED", g.TEXTMESSAGE);
		}
		// Opening door 1 again changes neither the message, still from door 4, nor the sound count
		// of four.
		g.OPENDOOR(1, "door1", 2.5f);
		Assert.Equal("DOOR 4 OPENED", g.TEXTMESSAGE);
		Assert.Equal(4, Played("SFX/opendoor1"));
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { g.DOOR1LOCKED, g.DOOR2LOCKED, g.DOOR3LOCKED, g.DOOR4LOCKED });
	}

	[Fact]
	public void AnEndInTimeGrantsBothAwardsAndTheTitleShowsThem()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Frames(1);
		// Ten crystals, 300 s before and 45 s left: one frame after timetext wakes, totaltime
		// reads 376, shown as 6:16 (6 × 60 + 16 = 376).
		g.crystalsgot = 10;
		g.totaltime = 300;
		g.timeLEFT = 45;
		Engine.Build(() => new GameObject("timetext", typeof(Text), typeof(timeatend)));
		Frames(1);
		Assert.Equal(376f, g.totaltime);
		Assert.Equal("TOTAL TIME TAKEN 6:16", Find<Text>("timetext").text);
		// Both awards are saved; award 1 is announced through a log line and award 2 through the
		// on-screen message.
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("AWARD1GOT"), PlayerPrefs.GetInt("AWARD2GOT") });
		Assert.True(Logged("AWARD 1 GOT"));
		Assert.StartsWith("YOU UNLOCKED AWARD 2", g.TEXTMESSAGE);
		Reload();
		// After the reload, the title's awards script must remove both locked markers from the
		// saved flags alone.
		Engine.Build(() => { new GameObject("awards", typeof(awardstitle)); new GameObject("A1locked"); new GameObject("A2locked"); });
		Frames(1);
		Assert.Null(GameObject.Find("A1locked"));
		Assert.Null(GameObject.Find("A2locked"));
	}

	[Fact]
	public void Award1NeedsTenCrystalsInTwelveMinutesAndAward2FewLivesInEight()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Frames(1);
		// Each row reruns the end check over the same ROOT and differs in one condition. Row one
		// has only nine crystals, row two a long time with no lives used, row three two lives, and
		// row four meets both awards.
		g.timeLEFT = 120;
		// total before, crystals, lives; awards 1 and 2 got after
		foreach (int[] run in new[] { new[] { 299, 9, 2, 0, 0 }, new[] { 599, 10, 0, 1, 0 }, new[] { 299, 10, 2, 1, 0 }, new[] { 299, 10, 1, 1, 1 } })
		{
			g.totaltime = run[0];
			g.crystalsgot = run[1];
			g.livesused = run[2];
			// A fresh timetext each row runs the end-of-level check again one frame after it is
			// built.
			Engine.Build(() => new GameObject("timetext", typeof(Text), typeof(timeatend)));
			Frames(1);
			Assert.Equal(new[] { run[3], run[4] }, new[] { g.AWARD1GOT, g.AWARD2GOT });
		}
	}

	[Fact]
	public void TriggerDoorsOpenOnceForThePlayerAndDoor1WaitsForItsUnlock()
	{
		opendoor door = null;
		opendoor1 door1 = null;
		globalvars g = Level(() =>
		{
			// door and door1 are trigger zones 10 apart, and the crate with a Rigidbody already
			// overlaps door's zone.
			door = Zone("door", 0, 10).AddComponent<opendoor>();
			door1 = Zone("door1", 10, 0).AddComponent<opendoor1>();
			new GameObject("console", typeof(Text), typeof(unlockdoor1));
			Box("crate", 0.4f, 0, 10, typeof(Rigidbody));
		});
		Frames(1);
		// The crate's overlap from the start must not open the door; only the player counts.
		Assert.False(door.dooropen);
		// The player enters door, leaves, enters again, then enters the locked door1 and leaves,
		// two frames at each spot. door must open once and door1 must stay shut.
		foreach (Vector3 at in new[] { new Vector3(0, 0, 10), Vector3.zero, new Vector3(0, 0, 10), new Vector3(10, 0, 0), Vector3.zero })
		{
			Player.position = at;
			Frames(2);
		}
		Assert.True(door.dooropen);
		Assert.False(door1.dooropen);
		Assert.Equal(1, Played("SFX/SFX-dooropen1"));
		// The console unlock writes its own text, clears DOOR1LOCKED, shows a message and clicks.
		// Entering door1 after that opens it and plays the door sound a second time.
		Engine.Call(Find<unlockdoor1>("console"), "UNLOCKDOOR1");
		Assert.Equal("DOOR UNLOCKED - ADMIN ACCESS ONLY.", Find<Text>("console").text);
		Assert.Equal(new object[] { 0, "DOOR UNLOCKED", 1 }, new object[] { g.DOOR1LOCKED, g.TEXTMESSAGE, Played("SFX/SFX-click1") });
		Player.position = new Vector3(10, 0, 0);
		Frames(2);
		Assert.True(door1.dooropen);
		Assert.Equal(2, Played("SFX/SFX-dooropen1"));
	}

	[Fact]
	public void AnAmbientZonePlaysItsSoundAfterTheDelayAndMovesTheRespawn()
	{
		globalvars g = Level(() =>
		{
			playambient zone = Zone("zone", 0, 10).AddComponent<playambient>();
			zone.randomlow = 2;
			zone.randomhigh = 3;
			// With delay bounds 2 and 3, the sound is expected between 1.9 s and 2.1 s after the
			// player enters.
			zone.WEIRDSOUND = zone.EVENTNEGATIVE = zone.STARTPOS2 = true;
			// PLAYERSTART2 is the respawn that STARTPOS2 selects; dropping the player to y -60
			// must bring them back there, at x 5.
			Zone("PLAYERSTART2", 5, 0);
		});
		g.startGAME();
		Frames(1);
		Player.position = new Vector3(0, 0, 10);
		Seconds(1.9f);
		Assert.Empty(Sfx.Played);
		Seconds(0.2f);
		Assert.Equal(new[] { "SFX/SFX-weirdmoment" }, Sfx.Played.Select(c => c.name));
		Assert.Equal(2, g.STARTPOS);
		// Without DONTDELETE the zone removes itself after playing.
		Assert.Null(GameObject.Find("zone"));
		Player.position = new Vector3(0, -60, 0);
		Frames(1);
		Assert.Equal(5, Player.position.x, 3);
	}

	[Fact]
	public void AKeptZonePlaysOnEachPlayerEntryOnlyAndTheLastCheckpointWins()
	{
		globalvars g = Level(() =>
		{
			playambient zone = Zone("zone", 0, 10).AddComponent<playambient>();
			// Both bounds are 1, which fixes the delay, and each 1.1 s visit allows one play.
			zone.randomlow = zone.randomhigh = 1;
			zone.DONTDELETE = zone.EVENTPOSITIVE2 = zone.STARTPOS2 = zone.STARTPOS3 = true;
			// The crate floats inside the zone from the start; 1.1 s with only the crate inside
			// must play nothing.
			Box("crate", 0.4f, 0, 10, typeof(Rigidbody)).GetComponent<Rigidbody>().useGravity = false;
		});
		Seconds(1.1f);
		Assert.Empty(Sfx.Played);
		// Two visits, each followed by two frames outside, must give two plays. DONTDELETE keeps
		// the zone, and with STARTPOS2 and STARTPOS3 both set, STARTPOS ends at 3.
		for (int i = 0; i < 2; i++)
		{
			Player.position = new Vector3(0, 0, 10);
			Seconds(1.1f);
			Player.position = Vector3.zero;
			Frames(2);
		}
		Assert.Equal(2, Played("SFX/SFX-eventpositive2"));
		Assert.Equal(3, g.STARTPOS);
		Assert.NotNull(GameObject.Find("zone"));
	}

	/// <summary>The HUD texts, the description line, the timer and the frame counter, as the level has them.</summary>
	static void Hud()
	{
		Engine.Build(() =>
		{
			foreach (string n in new[] { "CRYSTALSTEXT", "DATAPADSTEXT", "points", "LIVESTEXT", "FUSESTEXT", "timertext", "desc", "fps" }) new GameObject(n, typeof(Text));
			// UIupdate and timerScript share one object, while overtext and FPScounter go onto the
			// texts they write.
			new GameObject("hud", typeof(UIupdate), typeof(timerScript));
			GameObject.Find("desc").AddComponent<overtext>();
			GameObject.Find("fps").AddComponent<FPScounter>();
		});
	}

	[Fact]
	public void TheHudShowsCountsDescriptionTimeAndFrameRate()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Hud();
		Frames(1);
		// After 0.6 s every text must show its count, and desc must show DESC. The timer must read
		// 29, and the frame counter must read 60.00 under the simulated frame clock.
		g.crystalsgot = 3; g.datapadsgot = 2; g.score = 500; g.livesused = 1; g.fusesgot = 4;
		g.DESC = "A VALVE";
		Seconds(0.6f);
		string[] names = { "CRYSTALSTEXT", "DATAPADSTEXT", "points", "LIVESTEXT", "FUSESTEXT", "desc", "timertext", "fps" };
		Assert.Equal(new[] { "3", "2", "500", "1", "4", "A VALVE", "29", "60.00" }, names.Select(n => Find<Text>(n).text));
	}

	[Fact]
	public void TheTimerWaitsWhileStoppedAndRunsOutOnce()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Hud();
		Frames(1);
		// With movement off for 40 s the timer stays at 29. Once movement is on, it runs out
		// between 29.9 s and 34.9 s later, logs TIME RAN OUT exactly once and shows 0.
		g.setMOVE(false);
		Seconds(40);
		Assert.Equal("29", Find<Text>("timertext").text);
		g.setMOVE(true);
		Seconds(29.9f);
		Assert.False(Logged("TIME RAN OUT"));
		Seconds(5);
		Assert.Equal(1, Debug.Lines.Count(l => l == "TIME RAN OUT"));
		Assert.Equal("0", Find<Text>("timertext").text);
	}

	[Fact]
	public void TheRandomTextStartsCorruptedThenCyclesThroughItsTenLines()
	{
		randomtext1 r = null;
		Engine.Build(() => r = new GameObject("screen", typeof(Text), typeof(randomtext1)).GetComponent<randomtext1>());
		// Reflection fills the public fields text1 to text10 by name with L1 to L10, so every
		// shown line can be told apart.
		r.randomNUM = 2;
		for (int i = 1; i <= 10; i++) typeof(randomtext1).GetField("text" + i).SetValue(r, "L" + i);
		// For the first 1.9 s the screen keeps the corrupted line. Over the next 3600 frames it
		// must show that line and all ten others, 11 distinct texts.
		Seconds(1.9f);
		Assert.Equal("EMP OVERLOAD...", r.randomtext.text);
		HashSet<string> seen = new HashSet<string>();
		for (int f = 0; f < 3600; f++) { Frames(1); seen.Add(r.randomtext.text); }
		Assert.Equal(11, seen.Count);
	}

	[Fact]
	public void PcButtonsBeepAndOpenTheirMenu()
	{
		Root();
		GameObject[] menus = new GameObject[5];
		MonoBehaviour[] buttons = new MonoBehaviour[2];
		Engine.Build(() =>
		{
			// All menus start inactive, so any that end up active were opened by a button.
			for (int i = 0; i < 5; i++) { menus[i] = new GameObject("menu" + (i + 1)); menus[i].SetActive(false); }
			buttons[0] = new GameObject("pc", typeof(controlpc1)).GetComponent<controlpc1>();
			buttons[1] = new GameObject("PC", typeof(controlPC1)).GetComponent<controlPC1>();
			// Both button scripts receive the same five menus through their menu1 to menu5 fields.
			foreach (MonoBehaviour b in buttons) for (int i = 0; i < 5; i++) b.GetType().GetField("menu" + (i + 1)).SetValue(b, menus[i]);
		});
		Frames(1);
		((controlpc1)buttons[0]).ID = 2;
		((controlPC1)buttons[1]).ID = 5;
		// IDs 2 and 5 open menu2 and menu5; the second button, reset to ID 0, then opens nothing
		// but still beeps, for three beeps in all.
		foreach (MonoBehaviour b in buttons) Engine.Call(b, "CLICKMENU");
		((controlPC1)buttons[1]).ID = 0;
		Engine.Call(buttons[1], "CLICKMENU");
		Assert.Equal(new[] { false, true, false, false, true }, menus.Select(m => m.activeSelf));
		Assert.Equal(3, Played("SFX/SFX-datapadbeep"));
	}

	[Fact]
	public void EscapeOpensAndClosesTheQuitMenuWhoseButtonsCloseOrQuit()
	{
		globalvars g = Level();
		g.startGAME();
		Frames(10);
		// The first escape spawns the quit menu, counts one open UI, activates the mouse and frees
		// the cursor; the second escape reverses all of it.
		Press("escape");
		Assert.NotNull(GameObject.Find("QUITGAME(Clone)"));
		Assert.Equal(new object[] { 1, true, CursorLockMode.None }, new object[] { g.UIopen, g.mouseactive, Cursor.lockState });
		Press("escape");
		Assert.Null(GameObject.Find("QUITGAME(Clone)"));
		Assert.Equal(new object[] { 0, false, CursorLockMode.Locked }, new object[] { g.UIopen, g.quitting, Cursor.lockState });
		// The menu can also close through CLOSEALLUI or its DONTQUIT button without requesting
		// quit.
		Press("escape");
		Frames(1);
		g.CLOSEALLUI();
		Frames(1);
		Assert.Null(GameObject.Find("QUITGAME(Clone)"));
		Press("escape");
		Engine.Call(Find<quitgame>("quitmenu"), "DONTQUIT");
		Frames(1);
		Assert.Null(GameObject.Find("QUITGAME(Clone)"));
		Assert.Equal(new object[] { 0, false, false }, new object[] { g.UIopen, g.quitting, Application.QuitRequested });
		Press("escape");
		// quitgame's QUITGAME and the QUITGAME script's QUIT each request quit; the flag is
		// cleared in between so each call is checked alone.
		Engine.Call(Find<quitgame>("quitmenu"), "QUITGAME");
		Assert.True(Application.QuitRequested);
		Application.QuitRequested = false;
		Engine.Call(Find<QUITGAME>("quitmenu"), "QUIT");
		Assert.True(Application.QuitRequested);
	}

	[Fact]
	public void ClickingTerminalTwoOpensItsScreenSolvingItClosesItAndWithAllFourTheHatchOpens()
	{
		globalvars g = Level(() => { Box("terminal2", 0, 0.8f, 5, typeof(terminalCONTROL)).GetComponent<terminalCONTROL>().ID = 2; new GameObject("FLOORDOOR"); });
		g.startGAME();
		Frames(10);
		// With the other three terminals marked done, solving terminal 2 completes the set and
		// unlocks the hatch.
		g.terminal1done = g.terminal3done = g.terminal4done = 1;
		g.LOOKPRESSED();
		Frames(2);
		GameObject term = GameObject.Find("UIterminal(Clone)");
		Assert.Equal("MAINTENANCE TERMINAL 2", Find<Text>("titletext").text);
		// After 6.1 s the first of twelve boxes is lit at full alpha, and BOX12 is dimmed to 0.4.
		Seconds(6.1f);
		Assert.Equal(new[] { 1f, 0.4f }, new[] { Find<Image>("BOX1").color.a, Find<Image>("BOX12").color.a });
		// Each frame exactly one box must be lit. When its NUM reads 1 the loop calls INVERTNUM,
		// and it stops once the terminal is destroyed or after 1200 frames.
		for (int f = 0; f < 1200 && term; f++)
		{
			GameObject lit = Enumerable.Range(1, 12).Select(i => GameObject.Find("BOX" + i)).Single(b => b.GetComponent<Image>().color.a == 1);
			if (lit.transform.Find("NUM").GetComponent<Text>().text == "1") Engine.Call(term.GetComponent<UIterminal>(), "INVERTNUM");
			Frames(1);
		}
		Assert.False(term);
		Assert.Equal(new[] { 1, 1, 0 }, new[] { g.terminal2done, g.terminaldooropened, g.UIopen });
		Assert.Equal("MAINTENANCE HATCH UNLOCKED", g.TEXTMESSAGE);
		Assert.Equal(1, Played("SFX/SFX-shutdown"));
		Seconds(1);
		// One second after the unlock, FLOORDOOR has moved to z 7.
		Assert.Equal(7, GameObject.Find("FLOORDOOR").transform.position.z, 3);
	}

	[Fact]
	public void ClickingDatapadThreeShowsItsLogAndCountsItOnlyTheFirstTime()
	{
		globalvars g = Level(() => Box("datapad3", 0, 0.8f, 5, typeof(dataclicked)).GetComponent<dataclicked>().ID = 3);
		Hud();
		g.startGAME();
		Frames(10);
		// Reading twice must show the log both times but keep the count at 1; each open and each
		// close beeps, giving two of each sound.
		for (int read = 1; read <= 2; read++)
		{
			g.LOOKPRESSED();
			Frames(2);
			Assert.StartsWith("The Being is not what we first thought", Find<Text>("DATATEXT").text);
			Assert.Equal("1", Find<Text>("DATAPADSTEXT").text);
			Engine.Call(Find<datapadbasic>("closedatapad"), "CLOSEDATAPAD");
			Frames(1);
			Assert.Null(GameObject.Find("UIdatapad(Clone)"));
		}
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("datapadsgot"), PlayerPrefs.GetInt("datapad3got") });
		Assert.Equal(new[] { 2, 2 }, new[] { Played("SFX/SFX-datapadbeep"), Played("SFX/SFX-datapadbeepclose") });
	}
}
