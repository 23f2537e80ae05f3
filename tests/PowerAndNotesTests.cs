/*
 * Checks the level's clickable power chain, notes, screws, trapdoor, exit and nano scripts on a
 * bare ROOT without a camera rig. Press stands in for aiming by writing LOOKINGAT before
 * LOOKPRESSED, so a click reaches the script whose object carries that name. Player and Walk add a
 * CharacterController moved 0.1 per frame for the trigger checks. Several tests click twice or out
 * of order, to check that an action happens once and only after the step it waits on.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PowerAndNotesTests : World
{
	globalvars g;

	/// <summary>The level's ROOT after the intro's start button: pointer locked, presses count.</summary>
	void Level() { g = Root().GetComponent<globalvars>(); Frames(1); g.startGAME(); }

	/// <summary>Looks at the named object and clicks, as the aim and the press button do.</summary>
	void Press(string at) { g.LOOKINGAT = at; g.LOOKPRESSED(); Frames(1); }

	static GameObject Make(string name, GameObject parent, params Type[] types)
	{
		GameObject o = new GameObject(name, types);
		// Without a parent the object stays at the scene root.
		if (parent != null) o.transform.SetParent(parent.transform);
		return o;
	}

	static T Add<T>(string name, Action<T> set) where T : Component
	{
		T c = null;
		// set runs inside the build, so its values are in place when the component wakes.
		Engine.Build(() => { c = new GameObject(name).AddComponent<T>(); set(c); });
		return c;
	}


	/// <summary>Walks the player along z by the given distance, a tenth each frame.</summary>
	static void Walk(CharacterController cc, float z) { for (int i = 0; i < Math.Abs(z) * 10; i++) { cc.Move(new Vector3(0, 0, Math.Sign(z) * 0.1f)); Frames(1); } }

	static CharacterController Player(float z)
	{
		// The player stands 1 above the floor at the given z and is tagged so triggers recognise
		// it.
		return Add<CharacterController>("PLAYER", c => { c.gameObject.tag = "Player"; c.transform.position = new Vector3(0, 1, z); });
	}

	[Fact]
	public void GeneratorSparksAndComputerOpenDoorFourStopGasAndShowTheFile()
	{
		Level();
		GameObject turbine = null;
		Engine.Build(() =>
		{
			Make("gswitch", null, typeof(generatorswitch));
			turbine = Make("turbine", null, typeof(AudioSource), typeof(turbineturn));
			for (int i = 1; i <= 4; i++) Make("SPARK" + i, null, typeof(SPARKrepair)).GetComponent<SPARKrepair>().ID = i;
			Make("computer", null, typeof(computerCONTROL));
			Make("door4", null);
		});
		Frames(1);
		// SPARK1 cannot be found right after waking, before the generator is on.
		Assert.Null(GameObject.Find("SPARK1"));
		Press("gswitch");
		// A second press of the switch plays no second sound.
		Press("gswitch");
		Assert.Equal(1, Played("SFX/SFX-switch1"));
		Assert.True(turbine.GetComponent<AudioSource>().enabled);
		Assert.Equal("GENERATOR IS UP AND RUNNING.", g.TEXTMESSAGE);
		Frames(6);
		// Six frames after the start, the turbine has turned to about 40 degrees on z.
		Assert.InRange(turbine.transform.eulerAngles.z, 39, 41);
		// Repairing in reverse order still counts all four and turns the computer on.
		for (int i = 4; i >= 1; i--) Press("SPARK" + i);
		Assert.Equal(new[] { 4, 1 }, new[] { g.SPARKSDONE, g.COMPUTERON });
		Assert.Equal("ALL WIRE DAMAGE FIXED", g.TEXTMESSAGE);
		Assert.Null(GameObject.Find("SPARK4"));
		Press("computer");
		// Two clicks on the computer open one screen, so UIopen stays 1.
		Press("computer");
		Assert.Equal(1, g.UIopen);
		// The buttons are found by name inside the computer screen that was spawned.
		Engine.Call(Find<computerclicks>("opendoor4"), "OPENDOOR4");
		Assert.Equal(0, g.DOOR4LOCKED);
		Assert.Equal("DOOR 4 OPENED", g.TEXTMESSAGE);
		Engine.Call(Find<computerclicks>("gasoff"), "STOPGAS");
		Assert.Equal(0, g.GASON);
		Assert.Equal("TOXIC GAS HAS BEEN TURNED OFF.", g.TEXTMESSAGE);
		Engine.Call(Find<computerclicks>("recentfile"), "OPENFILE");
		Frames(1);
		Assert.Equal("RECENT FILE", Find<Text>("filetext").text);
		// Closing the file and then the computer must destroy both screens and lock the cursor
		// again.
		Engine.Call(Find<UIcloseoncick>("closefile"), "CLOSEUI");
		Engine.Call(Find<UIcloseparent>("closecomputer"), "CLOSEUI");
		Frames(1);
		Assert.Null(GameObject.Find("UIcomputer(Clone)"));
		Assert.Null(GameObject.Find("RECENTFILE(Clone)"));
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void PowerStepsWaitForTheOneBeforeAndButtonsActOnceForTheirOwnId()
	{
		Level();
		Engine.Build(() =>
		{
			Make("gswitch", null, typeof(generatorswitch));
			Make("computer", null, typeof(computerCONTROL));
			Make("door4", null);
		});
		Frames(1);
		// Before COMPUTERON the computer opens nothing, and while a UI is open the generator
		// switch is ignored.
		Press("computer");
		Assert.Null(GameObject.Find("UIcomputer(Clone)"));
		g.SHOWUI("UIloading");
		Press("gswitch");
		Assert.Equal(0, g.GENERATORON);
		g.COMPUTERON = 1;
		g.CLOSEUI();
		Press("computer");
		Frames(1);
		computerclicks gas = Find<computerclicks>("gasoff");
		// The gasoff button does not act on OPENDOOR4 or OPENFILE, so door 4 stays locked.
		Engine.Call(gas, "OPENDOOR4");
		Engine.Call(gas, "OPENFILE");
		Assert.Equal(1, g.DOOR4LOCKED);
		Engine.Call(gas, "STOPGAS");
		g.GASON = 1;
		// Calling STOPGAS with GASON at 0 and then at 1 is expected to leave GASON at 1 and play
		// the fire damage sound once.
		Engine.Call(gas, "STOPGAS");
		Assert.Equal(1, g.GASON);
		Assert.Equal(1, Played("SFX/SFX-FIREDAMAGE"));
	}

	[Fact]
	public void NoteShowsItsOwnTextThenCloses()
	{
		Level();
		Engine.Build(() => { for (int i = 1; i <= 10; i++) Make("NOTE" + i, null, typeof(NOTEclick)).GetComponent<NOTEclick>().ID = i; });
		Frames(1);
		Press("NOTE3");
		Frames(1);
		// Clicking NOTE3 is expected to set NOTE2SHOW to 3 and fill notetext with that note's
		// text.
		Assert.Equal(3, g.NOTE2SHOW);
		Assert.StartsWith("I THOUGHT I HAD KILLED THE BURNER.", Find<Text>("notetext").text);
		// Clicking another note while one is open leaves a single UI counted.
		Press("NOTE10");
		Assert.Equal(1, g.UIopen);
		Engine.Call(Find<UIcloseoncick>("closenote"), "CLOSEUI");
		Press("NOTE1");
		Frames(1);
		Assert.StartsWith("THIS IS A LETTER FROM YOU!", Find<Text>("notetext").text);
		Assert.Equal("THESE NOTES ARE VERY IMORTANT, READ THEM CAREFULLY!", g.TEXTMESSAGE);
		// Only one CLOSEUI-tagged object remains after closing and reopening, so the first note's
		// screen is gone.
		Assert.Single(GameObject.FindGameObjectsWithTag("CLOSEUI"));
	}

	[Fact]
	public void ScrewsCountOnceEachAndTheSignDropsAfterFour()
	{
		Level();
		Engine.Build(() =>
		{
			for (int i = 1; i <= 4; i++) Make("screw" + i, null, typeof(screw)).GetComponent<screw>().ID = i;
			Make("thesign", null, typeof(Animator), typeof(signclick));
		});
		Frames(1);
		Press("screw1");
		// A repeated screw counts once, and the sign does not drop before all four screws are
		// done.
		Press("screw1");
		Press("thesign");
		Assert.Equal(1, g.screwsdone);
		Assert.Equal(0, g.signdone);
		for (int i = 2; i <= 4; i++) Press("screw" + i);
		// There are four switch sounds, one per screw.
		Assert.Equal(4, Played("SFX/SFX-switch1"));
		Seconds(1.1f);
		// 1.1 s after the fourth screw, the screws are removed.
		Assert.Null(GameObject.Find("screw1"));
		Press("thesign");
		Assert.True(Find<Animator>("thesign").GetBool("signdropped"));
		Assert.Equal(1, g.signdone);
		Engine.Call(Find<signclick>("thesign"), "PLAYBANGCLANG");
		Assert.Equal(1, Played("SFX/SFX-bangclang"));
	}

	[Fact]
	public void TrapdoorOpensOnce()
	{
		Level();
		Engine.Build(() => Make("trapdoor", null, typeof(opentrapdoor)));
		Frames(1);
		Press("trapdoor");
		Press("trapdoor");
		Assert.Equal(1, Played("SFX/opendoor1"));
		// The trapdoor log line appears exactly once across two clicks.
		Assert.Single(Debug.Lines.Where(l => l == "OPEN TRAP DOOR"));
	}

	[Fact]
	public void WalkingIntoTheExitEndsTheLevelOnce()
	{
		Level();
		g.livesused = 2;
		CharacterController cc = Player(-3);
		Add<BoxCollider>("EXIT", b => { b.isTrigger = true; b.transform.position = new Vector3(0, 1, 0); b.gameObject.AddComponent<endlevel1>(); });
		// The player walks from z -3 through EXIT at z 0 to z 3 and back. The exit must fire once:
		// one intro sound, GAMECOMPLETED 1, movement stopped and one UI open.
		Walk(cc, 6);
		Walk(cc, -6);
		Assert.Equal(1, g.GAMECOMPLETED);
		Assert.False(g.move);
		Assert.Equal(1, Sfx.Played.Count(c => c.name.StartsWith("SFX/introsoundFX")));
		Assert.Equal("YOU HAVE ESCAPED!", g.TEXTMESSAGE);
		Assert.Equal(1, g.UIopen);
		// 2:01 is 121 seconds.
		Assert.Equal("TOTAL TIME TAKEN 2:01", Find<Text>("timetext").text);
	}

	[Fact]
	public void NanoDiesAfterItsDelayThenLeavesAPuddle()
	{
		Level();
		GameObject nano = null;
		Engine.Build(() =>
		{
			nano = Make("nano", null, typeof(SphereCollider), typeof(AudioSource), typeof(Animation), typeof(triggernanodie));
			nano.GetComponent<SphereCollider>().isTrigger = true;
			// The trigger radius 1.5 around the origin is entered when the walk from z -3 comes
			// within 1.5.
			nano.GetComponent<SphereCollider>().radius = 1.5f;
			foreach (string n in new[] { "HITBODY", "HITHEAD", "HITLEGS", "poddlepos" }) Make(n, nano);
			nano.transform.Find("poddlepos").position = new Vector3(2, 0, 2);
			triggernanodie t = nano.GetComponent<triggernanodie>();
			// Equal bounds of 3 make the delay fixed rather than random.
			t.randomlow = t.randomhigh = 3;
			t.shockOBJECT = Make("shock", null);
			t.puddleOBJECT = Make("puddle", null);
		});
		CharacterController cc = Player(-3);
		Walk(cc, 3);
		// On first entry the trigger collider is removed, and 2.6 s later the sound has still not
		// started.
		Assert.False(nano.GetComponent<SphereCollider>());
		Seconds(2.6f);
		Assert.False(nano.GetComponent<AudioSource>().isPlaying);
		// The player leaves and re-enters, now with no collider to trigger.
		Walk(cc, -3);
		Walk(cc, 3);
		Seconds(0.3f);
		// 0.3 s later the death animation plays, HITHEAD is removed, a shock copy is spawned and
		// 500 points are added.
		Assert.Equal("nanodie", nano.GetComponent<Animation>().Playing);
		Assert.Null(nano.transform.Find("HITHEAD"));
		Assert.NotNull(GameObject.Find("shock(Clone)"));
		Assert.Equal(500, g.score);
		Seconds(6);
		// The puddle copy is placed at the poddlepos child's position.
		Assert.Equal(new Vector3(2, 0, 2), GameObject.Find("puddle(Clone)").transform.position);
		Seconds(8);
		// Eight more seconds leave the score at 500, so the kill is counted once.
		Assert.Equal(500, g.score);
	}

	[Fact]
	public void DisplayAndCloseButtonsOpenAndCloseWithoutCountingOrHideThemselves()
	{
		Level();
		UIdisplay menu = Add<UIdisplay>("menu", d => { });
		UIcloseparent help = Add<UIcloseparent>("helpclose", c => { });
		// SHOWUI through UIdisplay frees the cursor but does not count an open UI.
		Engine.Call(menu, "SHOWUI", "RECENTFILE");
		Frames(1);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Assert.Equal(0, g.UIopen);
		// CLOSETITLEUI destroys the file screen with one close beep, CLOSETHISOBJECT only
		// deactivates its own object, and the cursor stays free.
		Engine.Call(Find<UIcloseoncick>("closefile"), "CLOSETITLEUI");
		Engine.Call(help, "CLOSETHISOBJECT");
		Frames(1);
		Assert.Null(GameObject.Find("RECENTFILE(Clone)"));
		Assert.False(help.gameObject.activeSelf);
		Assert.Equal(1, Played("SFX/SFX-datapadbeepclose"));
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
	}
}
