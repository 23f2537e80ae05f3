// The start: does the host's part (Unity's) and no more. It builds the title scene and the level scene
// from the game's classes, registers them (the title first), then runs one frame per typed line:
// key names held for that frame (w, 1, space, escape; fire and fire2 for the mouse buttons),
// "mouse X Y" to move the mouse, "call OBJECT METHOD" as a UI button would (after that frame's Start
// pass), "wait S" for S seconds.
// It prints what the game logs, and the HUD texts when they change.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Play
{
	static Text[] hud = new Text[0];
	static string[] shown = new string[0];

	static GameObject Make(string name, Transform parent, float x, float y, float z, params Type[] types)
	{
		GameObject g = new GameObject(name, types);
		g.transform.SetParent(parent, false);
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Make(string name, params Type[] types) { return Make(name, null, 0, 0, 0, types); }

	static void Title()
	{
		hud = new Text[0];
		Make("ROOT", typeof(globalvars), typeof(audiomanager), typeof(CONTROLINTRO), typeof(CAMERAMOVETOOLS), typeof(awardstitle));
		Make("Main Camera", null, 0, 1.8f, -10, typeof(Camera)).tag = "MainCamera";
		Make("CAM1", null, 0, 1.8f, 5);
		Make("CAM2", null, 0, 3, 8);
		Make("introdoor", null, 0, 1.5f, 2, typeof(BoxCollider));
		foreach (string n in new[] { "start", "continue", "quit", "titleimage", "createdby", "A1locked", "A2locked" }) Make(n);
		Make("SFX", typeof(AudioSource));
	}

	static void Level()
	{
		// The level's floor flag, as the scene sets it: the burner catches the player only on the floor.
		Make("ROOT", typeof(globalvars), typeof(audiomanager), typeof(HCONTROL), typeof(AudioSource)).GetComponent<globalvars>().ONFLOOR = 1;
		Make("SFX", typeof(AudioSource));
		Make("floor", null, 0, -0.5f, 0, typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(100, 1, 100);
		Make("PLAYERSTART", null, 0, 1.05f, 0);
		GameObject player = Make("PLAYER", null, 0, 1.05f, 0, typeof(CharacterController), typeof(maincontroller));
		player.tag = "Player";
		Transform cam = Make("PLAYERCAM", player.transform, 0, 0.8f, 0, typeof(Camera), typeof(mouselook), typeof(aimatmouse), typeof(PickupObject), typeof(firebullet)).transform;
		cam.tag = "MainCamera";
		Make("playerBLOOD", cam, 0, 0, 0, typeof(ParticleSystem));
		Transform arm = Make("armANIM", cam, 0.3f, -0.3f, 0.5f, typeof(Animation)).transform;
		Make("gun1", arm, 0, 0, 0.2f);
		Make("multitool", arm, 0, 0, 0.2f);
		Make("gunlight", arm, 0, 0, 0.4f, typeof(Light));
		Make("shootfromhere", arm, 0, 0, 0.5f);
		Make("BURNERRESET", null, 10, 1, -10);
		Transform burner = Make("burner", null, 10, 1, -10, typeof(NavMeshAgent), typeof(Animator), typeof(AudioSource), typeof(BoxCollider), typeof(AIBURNER)).transform;
		burner.GetComponent<BoxCollider>().isTrigger = true;
		Make("spine.006", burner, 0, 0.8f, 0);
		Make("hand.R", burner, 0.4f, 0.2f, 0.3f);
		burner.GetComponent<AIBURNER>().target = Make("burnertarget", null, 10, 1, -6).transform;
		Transform ui = Make("HUD", typeof(UIupdate)).transform;
		shown = new string[0];
		hud = new[] { "timer", "CRYSTALSTEXT", "LIVESTEXT", "FUSESTEXT", "points", "DATAPADSTEXT", "overtext" }
			.Select(n => Make(n, ui, 0, 0, 0, typeof(Text)).GetComponent<Text>()).ToArray();
		hud[0].gameObject.AddComponent<COUNTDOWN>();
		hud[6].gameObject.AddComponent<overtext>();
		// Things to use: crystals ahead and behind, a note to the right, the door-1 levers to the left, door1 behind,
		// maintenance terminal 2 ahead on the right and datapad 3 ahead on the left (with the hatch the terminals open).
		Make("crystal1", null, 0, 1.85f, 3, typeof(BoxCollider), typeof(collectCRYSTAL)).GetComponent<collectCRYSTAL>().ID = 1;
		Make("crystal2", null, 0, 1.85f, -3, typeof(BoxCollider), typeof(collectCRYSTAL)).GetComponent<collectCRYSTAL>().ID = 2;
		Make("NOTE1", null, 3, 1.85f, 0, typeof(BoxCollider), typeof(NOTEclick)).GetComponent<NOTEclick>().ID = 1;
		for (int i = 1; i <= 4; i++)
		{
			GameObject sw = Make("sw" + i, null, -3, 1.85f, 1.5f - 1.5f * i, typeof(BoxCollider), typeof(SWITCH1control));
			sw.GetComponent<SWITCH1control>().ID = i;
			Make("lever", sw.transform, 0, 0, 0);
		}
		Make("door1", null, 0, 1.5f, -6, typeof(BoxCollider)).GetComponent<BoxCollider>().size = new Vector3(2, 3, 0.2f);
		Make("terminal2", null, 3, 1.85f, 3, typeof(BoxCollider), typeof(terminalCONTROL)).GetComponent<terminalCONTROL>().ID = 2;
		Make("datapad3", null, -3, 1.85f, 3, typeof(BoxCollider), typeof(dataclicked)).GetComponent<dataclicked>().ID = 3;
		Make("FLOORDOOR", null, 0, 0, 8);
		Transform clues = Make("DOOR1objects", typeof(DOOR1objects)).transform;
		foreach (string n in new[] { "eyeball", "head", "rat", "hand" })
			for (int i = 1; i <= 4; i++) Make(n + i, clues, 0, 0, 0);
	}

	/// <summary>Runs a frame (or the given seconds); a scene loaded at its end gets its first frame too, as before any input reaches it.</summary>
	static void Frame(float seconds)
	{
		if (seconds > 0) Engine.Run(seconds); else Engine.Step();
		if (Time.timeSinceLevelLoad == 0) Engine.Step();
		string[] now = hud.Select(t => t ? t.text : "").ToArray();
		string[] changed = now.Select((v, i) => i < shown.Length && v == shown[i] ? null : hud[i].name + " " + v).Where(v => v != null).ToArray();
		if (changed.Length > 0) Console.WriteLine("[HUD] " + string.Join(" | ", changed));
		shown = now;
	}

	static void Main()
	{
		SceneManager.Register(0, "title", Title);
		SceneManager.Register(1, "level1", Level);
		SceneManager.LoadScene(0);
		Frame(0);
		string[] held = new string[0];
		string line;
		while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			Input.Release(held);
			held = new string[0];
			Input.SetAxis("Mouse X", 0);
			Input.SetAxis("Mouse Y", 0);
			if (w.Length == 3 && w[0] == "call")
				Engine.Click = () =>
				{
					GameObject g = GameObject.Find(w[1]);
					if (g) g.SendMessage(w[2]); else Console.WriteLine("no object " + w[1]);
				};
			else if (w.Length == 3 && w[0] == "mouse")
			{
				Input.SetAxis("Mouse X", float.Parse(w[1], CultureInfo.InvariantCulture));
				Input.SetAxis("Mouse Y", float.Parse(w[2], CultureInfo.InvariantCulture));
			}
			else if (w.Length == 2 && w[0] == "wait")
			{
				Frame(float.Parse(w[1], CultureInfo.InvariantCulture));
				continue;
			}
			else Input.Hold(held = w.Select(k => k == "fire" ? "mouse 0" : k == "fire2" ? "mouse 1" : k).ToArray());
			Frame(0);
		}
		// End of input is the window closing: the engine writes PlayerPrefs as the application quits.
		PlayerPrefs.Save();
	}
}
