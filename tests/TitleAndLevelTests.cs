/*
 * Drives the title scene and level 1 through SceneManager registrations and Engine.Build, creating
 * only the named objects the scripts look up. Base makes ROOT with globalvars, audiomanager and
 * any extra scripts, plus an SFX AudioSource. Title registers the title and level scenes and loads
 * index 0. Level builds the player, its camera and start point, and the burner with its reset
 * point. Press sets what the player is looking at and clicks, one frame per press; the puzzle
 * tests feed their input through it. Assertions read globalvars fields, Debug.Lines, Sfx.Played
 * and object positions.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleAndLevelTests : World
{
	/// <summary>A scene's ROOT (shared state, sounds and these scripts) and its SFX channel.</summary>
	static GameObject Base(params Type[] more)
	{
		// ROOT always carries globalvars and audiomanager, and more only appends further types, so
		// calling Base() with no arguments adds nothing beyond those two.
		GameObject root = new GameObject("ROOT", new[] { typeof(globalvars), typeof(audiomanager) }.Concat(more).ToArray());
		new GameObject("SFX", typeof(AudioSource));
		return root;
	}

	/// <summary>The title: ROOT with the intro and camera scripts, the camera, its walk points, the door and the buttons.</summary>
	static void Title()
	{
		SceneManager.Register(0, "introcinematic", () =>
		{
			Base(typeof(CAMERAMOVETOOLS), typeof(CONTROLINTRO));
			// These are empty objects named as the intro scripts look them up; the start test
			// expects "start" and "titleimage" to be removed once the game starts.
			foreach (string n in new[] { "introdoor", "CAM1", "CAM2", "start", "continue", "quit", "titleimage", "createdby" }) new GameObject(n);
			new GameObject("Main Camera", typeof(Camera));
		});
		SceneManager.Register(1, "level1", () => new GameObject("level"));
		SceneManager.LoadScene(0);
		// Two frames let the load finish and the scripts' start-up run before the test acts.
		Frames(2);
	}

	/// <summary>The level: ROOT, the player with its camera and start, and the burner standing far off with its reset point.</summary>
	static globalvars Level(params Type[] onRoot)
	{
		globalvars g = null;
		Engine.Build(() =>
		{
			g = Base(onRoot).GetComponent<globalvars>();
			GameObject player = new GameObject("PLAYER", typeof(CharacterController)) { tag = "Player" };
			new GameObject("PLAYERCAM").transform.SetParent(player.transform, false);
			// A reset is expected to return the player to (0,0,-10) and the burner to (20,0,20),
			// so the gas clock test checks exactly these points.
			new GameObject("PLAYERSTART").transform.position = new Vector3(0, 0, -10);
			new GameObject("BURNERRESET").transform.position = new Vector3(20, 0, 20);
			GameObject burner = new GameObject("burner", typeof(Animator), typeof(NavMeshAgent), typeof(AIBURNER));
			burner.transform.position = new Vector3(30, 0, 30);
			// With zero speed the burner stays 30 units away and cannot reach the player during a
			// test.
			burner.GetComponent<NavMeshAgent>().speed = 0;
			burner.GetComponent<AIBURNER>().target = player.transform;
		});
		return g;
	}

	static GameObject Child(string name, GameObject parent, params Type[] types)
	{
		GameObject g = new GameObject(name, types);
		g.transform.SetParent(parent.transform, false);
		return g;
	}

	/// <summary>Looks at the named thing and presses, once per frame.</summary>
	static void Press(globalvars g, string look, int times = 1)
	{
		for (int i = 0; i < times; i++)
		{
			// The press acts on whatever name LOOKINGAT holds, so it is set before each press; the
			// frame after lets the handler run before the next press.
			g.LOOKINGAT = look;
			g.LOOKPRESSED();
			Frames(1);
		}
	}

	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	/// <summary>
	/// Counts log lines that contain the text; tests use it to show an action ran once even when it
	/// was called twice.
	/// </summary>
	static int Count(string text) { return Debug.Lines.Count(l => l.Contains(text)); }

	[Fact]
	public void TitleStartClearsTheButtonsWalksTheCameraThenLoadsTheLevel()
	{
		Title();
		globalvars g = Find<globalvars>("ROOT");
		Engine.Call(Find<CONTROLINTRO>("ROOT"), "STARTGAME");
		Frames(1);
		Assert.Null(GameObject.Find("start"));
		Assert.Null(GameObject.Find("titleimage"));
		Assert.Equal("CAM1", g.CAMNAME);
		Assert.True(Find<CAMERAMOVETOOLS>("ROOT").cameramoving);
		// The camera is expected at CAM2 by 24 s. The level loads between 26.9 s and 27.1 s after
		// start, which the index checks bracket.
		Seconds(24);
		Assert.Equal("CAM2", g.CAMNAME);
		Seconds(2.9f);
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Seconds(0.2f);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.NotNull(GameObject.Find("level"));
	}

	[Fact]
	public void TitleSkipsOnlyAfterStartAndQuitsOnce()
	{
		Title();
		CONTROLINTRO intro = Find<CONTROLINTRO>("ROOT");
		// Holding space before START is pressed does not skip. Holding the mouse button after
		// START does skip, loading scene 1 at once.
		Input.Hold("space");
		Frames(2);
		Input.Release("space");
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Engine.Call(intro, "STARTGAME");
		// The second STARTGAME is ignored, as the single log line shows. At that point UIopen is
		// expected to be 2 and currentlevel 0.
		Engine.Call(intro, "STARTGAME");
		Assert.Equal(1, Count("START GAME!!"));
		Assert.Equal(new[] { 2, 0 }, new[] { Find<globalvars>("ROOT").UIopen, Find<globalvars>("ROOT").currentlevel });
		Engine.Call(intro, "QUITGAME");
		// Quitting twice still logs "QUIT GAME" only once, though the quit request is raised.
		Engine.Call(intro, "QUITGAME");
		Assert.True(Application.QuitRequested);
		Assert.Equal(1, Count("QUIT GAME"));
		Input.Hold("mouse 0");
		Frames(1);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void MenuButtonsSetTheMouseAndLoadTheStoryWhichRunsIntoTheLevelAndBack()
	{
		// The cursor starts locked so that SHOWCURSOR on the start button can be seen freeing it.
		Cursor.lockState = CursorLockMode.Locked;
		SceneManager.Register(0, "introcinematic", () =>
		{
			Base();
			new GameObject("startbutton", typeof(STARTGAME), typeof(SHOWCURSOR));
			new GameObject("speed", typeof(Text), typeof(setmousespeed));
		});
		SceneManager.Register(1, "story", () =>
		{
			Base();
			new GameObject("story", typeof(Text), typeof(introtextlines), typeof(restarteverything));
		});
		SceneManager.Register(2, "level1", () => { Base(); new GameObject("back", typeof(ENDCLICKED)); });
		SceneManager.LoadScene(0);
		Frames(2);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Assert.Equal("MOUSE SPEED = 1", Find<Text>("speed").text);
		// Three presses take the displayed speed from 1 to 0.5. The same value is in globalvars
		// and survives a PlayerPrefs reload.
		for (int i = 0; i < 3; i++) Engine.Call(Find<setmousespeed>("speed"), "SETMOUSESPEED");
		Assert.Equal("MOUSE SPEED = 0.5", Find<Text>("speed").text);
		Assert.Equal(0.5f, Find<globalvars>("ROOT").MOUSESPEED);
		PlayerPrefs.Reload();
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("MOUSESPEED"));
		Engine.Call(Find<STARTGAME>("startbutton"), "GOTONEXTSCENE");
		// Two clicks on the start button are made; a loading pop-up is expected at once, before
		// any frame runs.
		Engine.Call(Find<STARTGAME>("startbutton"), "GOTONEXTSCENE");
		Assert.NotNull(GameObject.Find("UIloading(Clone)"));
		Frames(2);
		Assert.Equal("CLICK ANYWHERE TO SKIP.", Find<Text>("story").text);
		// The story first shows the skip hint, switches to the story text after 3 s, and has moved
		// on to level1 by 60 s.
		Seconds(3);
		Assert.StartsWith("Awaking", Find<Text>("story").text);
		Seconds(57);
		Assert.Equal("level1", SceneManager.GetActiveScene().name);
		Frames(1);
		// BACKTOMENU from the level leads to the story scene, and RESETEVERYTHING from there
		// returns to the title scene.
		Engine.Call(Find<ENDCLICKED>("back"), "BACKTOMENU");
		Frames(2);
		Assert.Equal("story", SceneManager.GetActiveScene().name);
		Engine.Call(Find<restarteverything>("story"), "RESETEVERYTHING");
		Frames(1);
		Assert.Equal("introcinematic", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void LevelStartPlacesThePlayerThenTheLevelOneIntroAndItsClickStartsPlay()
	{
		// A saved level of 3 is expected to be rewritten to 1 once level 1 starts.
		PlayerPrefs.SetInt("currentlevel", 3);
		globalvars g = Level(typeof(HCONTROL));
		Frames(1);
		Assert.Equal(new Vector3(0, 0, -10), At("PLAYER"));
		Seconds(0.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("currentlevel"));
		Assert.False(g.move);
		// The door code is four digits, with the first from 2 to 4 and the rest from 1 to 4.
		Assert.Matches("^[2-4][1-4]{3}$", g.DOOR1CODE);
		Assert.StartsWith("SFX/introsoundFX", Sfx.Played.Last().name);
		Assert.Contains("20 CRYSTALS", Find<Text>("introtext").text);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		// Clicking the intro removes it, turns movement on, brings UIopen to 0 and locks the
		// cursor.
		Engine.Call(Find<introclicked>("introbutton"), "INTROCLICKED");
		Frames(1);
		Assert.Null(GameObject.Find("LEVELINTRO(Clone)"));
		Assert.True(g.move);
		Assert.Equal(0, g.UIopen);
		Assert.False(g.mouseactive);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void IntroTellsTheSavedLevel()
	{
		PlayerPrefs.SetInt("currentlevel", 2);
		globalvars g = Level();
		Engine.Build(() => new GameObject("introtext", typeof(Text), typeof(introdescription)));
		Seconds(0.2f);
		Assert.Contains("MAZE OF PIPES", Find<Text>("introtext").text);
		g.currentlevel = 3;
		// The text follows the saved level when it starts. SHOWTEXT reads currentlevel again, so
		// changing it to 3 changes the text.
		Find<introdescription>("introtext").SHOWTEXT();
		Assert.Contains("LIFT SHAFT", Find<Text>("introtext").text);
	}

	[Fact]
	public void LookDescriptionsFollowWhatIsSeenAndItsState()
	{
		globalvars g = Level(typeof(HCONTROL));
		Seconds(0.2f);
		// Each look sets LOOKINGAT and waits one frame so DESC can update. A name with no
		// description, such as "wall", gives an empty string.
		Func<string, string> look = at => { g.LOOKINGAT = at; Frames(1); return g.DESC; };
		Assert.Equal("A crystal emitting a dark energy.", look("crystal3"));
		Assert.Equal("A big solid locked door.", look("door1"));
		g.DOOR1LOCKED = 0;
		// The descriptions depend on state: an unlocked door, or a dial once the safe is done,
		// gives an empty string, and the safe switch only has text after safedone.
		Assert.Equal("", look("door1"));
		Assert.Equal("Needs a fuse?", look("fusebox2"));
		g.fuse2done = 1;
		Assert.Equal("Fuse in place.", look("fusebox2"));
		Assert.Equal("Dial 1.", look("dial1"));
		Assert.Equal("", look("safeswitch"));
		g.safedone = 1;
		Assert.Equal(new[] { "", "A big red button." }, new[] { look("dial1"), look("safeswitch") });
		Assert.Equal("There is no power getting to this computer.", look("computer"));
		g.COMPUTERON = 1;
		Assert.Equal("Click to boot up system.", look("computer"));
		Assert.Equal("", look("wall"));
	}

	[Fact]
	public void GasClockCountsDownPlaysMiddleAndEndSoundsThenResetsOnce()
	{
		globalvars g = Level(typeof(AudioSource));
		// The reset screen (UI/LEVELRESET) is another job's; one already showing is not doubled.
		Engine.Build(() => { new GameObject("gasclock", typeof(Text), typeof(COUNTDOWN)); new GameObject("LEVELRESET(Clone)"); });
		// The player is moved off PLAYERSTART so that the reset's return to (0,0,-10) can be seen.
		GameObject.Find("PLAYER").transform.position = new Vector3(5, 0, 5);
		Seconds(10.1f);
		// With a 120 s clock, 10.1 s elapsed leaves 109.9 s, shown in whole seconds as 1:49.
		Assert.Equal("1:49", Find<Text>("gasclock").text);
		Seconds(49.7f);
		Assert.Empty(Sfx.Played.Where(c => c.name.StartsWith("SFX/middlesoundFX")));
		Seconds(0.3f);
		// The middle sound plays once, between 59.8 s and 60.1 s elapsed, which is halfway through
		// the 120 s.
		Assert.Single(Sfx.Played.Where(c => c.name.StartsWith("SFX/middlesoundFX")));
		AudioSource listener = Find<AudioSource>("ROOT");
		listener.Play(); // the level's own sound, as when it plays on awake
		Seconds(53);
		// By 113.1 s the level's sound has stopped and the end sound was the last one played.
		Assert.False(listener.isPlaying);
		Assert.Equal("SFX/endFX", Sfx.Played.Last().name);
		Seconds(7);
		// At 120.1 s time runs out once. The clock, totaltime and movement are restored, one life
		// is used, the ambient loop plays, and the player and burner are back at their reset
		// points.
		Assert.Equal(1, Count("TIME IS UP"));
		Assert.Equal(new[] { 120f, 1 }, new[] { g.totaltime, g.livesused });
		Assert.True(g.timeLEFT > 119);
		Assert.True(g.move);
		Assert.Equal("SFX/ambientloop1", listener.clip.name);
		Assert.True(listener.isPlaying);
		Assert.Equal(new Vector3(0, 0, -10), At("PLAYER"));
		Assert.Equal(new Vector3(20, 0, 20), At("burner"));
	}

	[Fact]
	public void GasClockHoldsWhenTheGameIsCompleteAndNeverEndsWithTheGasOff()
	{
		globalvars g = Level(typeof(AudioSource));
		Engine.Build(() => new GameObject("gasclock", typeof(Text), typeof(COUNTDOWN)));
		Frames(1);
		g.GAMECOMPLETED = 1;
		float left = g.timeLEFT;
		Seconds(2);
		// While GAMECOMPLETED is 1 the clock does not move.
		Assert.Equal(left, g.timeLEFT);
		g.GAMECOMPLETED = 0;
		g.GASON = 0;
		g.timeLEFT = 1;
		string shown = Find<Text>("gasclock").text;
		Seconds(2);
		Assert.Equal(shown, Find<Text>("gasclock").text);
		// With GASON at 0 the clock still runs below zero, but the text is unchanged and no
		// time-up reset happens.
		Assert.True(g.timeLEFT <= 0);
		Assert.Equal(0, Count("TIME IS UP"));
	}

	[Fact]
	public void FlameBurnsThePlayerOnceThenResetsAfterHalfASecond()
	{
		globalvars g = Level();
		Engine.Build(() =>
		{
			GameObject flame = new GameObject("flame", typeof(BoxCollider), typeof(FLAMEhit));
			flame.GetComponent<BoxCollider>().isTrigger = true;
			flame.transform.position = new Vector3(0, 0, 5);
		});
		Frames(1);
		// With 30 s left, a burn is expected to leave totaltime at 90, the player back at
		// PLAYERSTART and one life used.
		g.timeLEFT = 30;
		GameObject player = GameObject.Find("PLAYER");
		player.GetComponent<CharacterController>().Move(new Vector3(0, 0, 5));
		Frames(2);
		Assert.Equal(new[] { 0, 1, 1 }, new[] { g.ALIVE, g.livesused, g.UIopen });
		Assert.NotNull(GameObject.Find("LEVELRESETFIRE(Clone)"));
		Assert.Contains(Sfx.Played, c => c.name == "SFX/SFX-FIREDAMAGE");
		Assert.Equal(new Vector3(0, 0, -10), player.transform.position);
		Assert.Equal(90f, g.totaltime);
		Assert.True(g.move);
		player.transform.position = new Vector3(0, 0, 5);
		// Walking straight back into the flame costs no second life. After 0.5 s ALIVE is 1 again
		// and the clock is back at 120.
		Frames(2);
		Assert.Equal(1, g.livesused);
		Seconds(0.5f);
		Assert.Equal(1, g.ALIVE);
		Assert.Equal(120f, g.timeLEFT);
		// The fire reset pop-up stays until its own close button is used, which brings UIopen back
		// to 0.
		Engine.Call(Find<UIcloseparent>("resetfirebutton"), "CLOSEUI");
		Frames(1);
		Assert.Null(GameObject.Find("LEVELRESETFIRE(Clone)"));
		Assert.Equal(0, g.UIopen);
	}

	/// <summary>A lever's quarter turn ends with TURNED, sent by the tween's oncomplete.</summary>
	static void Turn(globalvars g, string lever)
	{
		Press(g, lever);
		// The 0.3 s wait lets the quarter-turn tween finish and send TURNED before the next press.
		Seconds(0.3f);
	}

	[Fact]
	public void LeversTurnedToTheCodeOpenDoorOneAndTheCluesCountItsDigits()
	{
		globalvars g = Level(typeof(HCONTROL), typeof(DOOR1objects));
		string[] clues = { "eyeball", "head", "rat", "hand" };
		Engine.Build(() =>
		{
			new GameObject("door1");
			foreach (string c in clues) for (int i = 1; i <= 4; i++) new GameObject(c + i);
			// Each switch sw1 to sw4 gets a "lever" child and an ID that matches its number.
			for (int i = 1; i <= 4; i++) Child("lever", new GameObject("sw" + i, typeof(SWITCH1control))).transform.parent.GetComponent<SWITCH1control>().ID = i;
		});
		Seconds(0.3f);
		string code = g.DOOR1CODE;
		for (int k = 0; k < 4; k++)
			for (int i = 1; i <= 4; i++) Assert.Equal(i <= code[k] - '0', GameObject.Find(clues[k] + i) != null);
		// A press before the intro is clicked does not turn a lever, so nothing logs "TURNING".
		Press(g, "sw1");
		Assert.Equal(0, Count("TURNING"));
		Engine.Call(Find<introclicked>("introbutton"), "INTROCLICKED");
		// Four quarter turns bring lever 4 back to position "1", so positions run from 1 to 4 and
		// then wrap.
		for (int t = 0; t < 4; t++) Turn(g, "sw4");
		Assert.Equal("1", g.POS4);
		for (int k = 3; k >= 0; k--)
		{
			Assert.Equal(1, g.DOOR1LOCKED);
			// Each lever starts at 1, so digit d needs d − 1 turns; for a code of 3241, sw4 gets 0
			// turns and sw3 gets 3. The door stays locked until all four are set.
			for (int t = 1; t < code[k] - '0'; t++) Turn(g, "sw" + (k + 1));
		}
		Assert.Equal(code, g.DOOR1INPUT);
		Assert.Equal(0, g.DOOR1LOCKED);
		Assert.Equal("DOOR 1 OPENED", g.TEXTMESSAGE);
	}

	[Fact]
	public void SafeOpensOnlyOnAllFourNumbersThenItsButtonOpensDoorTwo()
	{
		globalvars g = Level();
		Engine.Build(() =>
		{
			new GameObject("safecode", typeof(Text), typeof(safecodetext));
			GameObject safe = new GameObject("safe", typeof(safeOPEN));
			Child("safedoor", safe, typeof(BoxCollider));
			Child("safeswitch", safe);
			for (int i = 1; i <= 4; i++) { new GameObject("dial" + i); new GameObject("stext" + i, typeof(Text)); }
			new GameObject("door2");
		});
		Frames(1);
		// startGAME is called directly to draw the safe code, which is then shown as the four
		// numbers joined by " - ".
		g.startGAME();
		int[] code = { g.safecode1, g.safecode2, g.safecode3, g.safecode4 };
		Assert.Equal(string.Join(" - ", code), Find<Text>("safecode").text);
		Press(g, "dial4", code[3]);
		// Dial 4 gets code[3] presses and dials 1 to 3 get one press fewer than their numbers, so
		// the switch press that follows does not open the safe.
		for (int i = 0; i < 3; i++) Press(g, "dial" + (i + 1), code[i] - 1);
		Press(g, "safeswitch");
		Assert.Equal(new[] { 0, 1 }, new[] { g.safedone, g.DOOR2LOCKED });
		// Eleven more presses on dial 4 bring its text back to code[3] and open the safe by
		// themselves: the door collider is off and the door sound plays.
		Press(g, "dial4", 11);
		Assert.Equal(code[3].ToString(), Find<Text>("stext4").text);
		Assert.Equal(1, g.safedone);
		Assert.False(Find<BoxCollider>("safedoor").enabled);
		Assert.Equal("SFX/opendoor1", Sfx.Played.Last().name);
		int sounds = Sfx.Played.Count;
		Press(g, "dial1");
		// Once the safe is open, pressing a dial plays no sound, and the switch then unlocks door
		// 2.
		Assert.Equal(sounds, Sfx.Played.Count);
		Press(g, "safeswitch");
		Assert.Equal(0, g.DOOR2LOCKED);
		Assert.Equal("DOOR 2 OPENED", g.TEXTMESSAGE);
	}

	[Fact]
	public void FusesCollectedPlacedAndSwitchedOpenDoorThree()
	{
		globalvars g = Level();
		Engine.Build(() =>
		{
			new GameObject("door3");
			for (int i = 1; i <= 4; i++)
			{
				new GameObject("fuseCOLLECT" + i, typeof(FUSECOLLECT)).GetComponent<FUSECOLLECT>().ID = i;
				GameObject box = new GameObject("fusebox" + i, typeof(FUSEBOX));
				box.GetComponent<FUSEBOX>().ID = i;
				Child("fuse", box);
				Child("fswitch" + i, box);
				Child("fdoor" + i, Child("doorpivot", box), typeof(BoxCollider));
			}
		});
		Frames(1);
		g.startGAME();
		for (int i = 1; i <= 4; i++)
		{
			// For each box, the fuse child is hidden until a collected fuse is placed. Placing it
			// takes fusesgot back to 0.
			GameObject fuse = GameObject.Find("fusebox" + i).transform.Find("fuse").gameObject;
			Press(g, "fswitch" + i);
			Press(g, "fusebox" + i);
			Assert.False(fuse.activeSelf);
			Press(g, "fdoor" + i);
			Assert.False(Find<BoxCollider>("fdoor" + i).enabled);
			Press(g, "fuseCOLLECT" + i);
			Assert.Equal(1, g.fusesgot);
			Assert.Null(GameObject.Find("fuseCOLLECT" + i));
			// Door 3 stays locked until the fourth box has a fuse and its switch is thrown.
			Assert.Equal(1, g.DOOR3LOCKED);
			Press(g, "fusebox" + i);
			Assert.True(fuse.activeSelf);
			Assert.Equal(0, g.fusesgot);
			Press(g, "fswitch" + i);
		}
		// Eight switch presses in total give four buzzes.
		Assert.Equal(4, Sfx.Played.Count(c => c.name == "SFX/switchbuzz"));
		Assert.Equal(0, g.DOOR3LOCKED);
		Assert.Equal("DOOR 3 OPENED", g.TEXTMESSAGE);
	}
}
