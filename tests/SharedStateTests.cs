/*
 * Drives the globalvars and audiomanager components on the harness's ROOT object. Each test
 * fetches ROOT, runs a frame so start-up code can run, then calls public methods and checks
 * fields, PlayerPrefs and spawned pop-ups. Persistence is checked by calling PlayerPrefs.Reload
 * and Engine.Reset and then fetching a fresh ROOT, so only what was written to PlayerPrefs can
 * survive. Open pop-ups are counted in UIopen.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SharedStateTests : World
{
	[Fact]
	public void ProgressLoadsDefaultsThenWhatWasSaved()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Frames(1);
		Assert.Equal(1, g.currentlevel);
		Assert.Equal(1f, g.MOUSESPEED);
		g.SAVEINT("crystal3got", 1);
		g.saveMUTED(1);
		g.SETCURRENTLEVEL(2);
		g.SHOWSCORE(40);
		// Reload and Reset rebuild ROOT from stored prefs alone, so reading back 1, 1, 2 and 40
		// shows that each setter saved its value.
		PlayerPrefs.Reload();
		Engine.Reset();
		g = Root().GetComponent<globalvars>();
		Frames(1);
		Assert.Equal(new[] { 1, 1, 2, 40 }, new[] { g.crystal3got, g.muted, g.currentlevel, g.score });
		Assert.Equal(1, g.LOADINT("crystal3got"));
		// RESETVARS is expected to zero the saved score while leaving muted at 1. RESETALLVARS
		// then clears muted as well and puts the level back to 1.
		g.RESETVARS();
		Assert.Equal(0, PlayerPrefs.GetInt("score"));
		Assert.Equal(1, PlayerPrefs.GetInt("muted"));
		g.RESETALLVARS();
		Assert.Equal(new[] { 0, 0, 1 }, new[] { g.crystal3got, g.muted, g.currentlevel });
		g.SHOWUI("QUITGAME");
		Frames(1);
		Engine.Call(Find<QUITGAME>("quitmenu"), "QUIT");
		PlayerPrefs.Reload();
		Engine.Reset();
		g = Root().GetComponent<globalvars>();
		Frames(1);
		Assert.Equal(new[] { 0, 0, 1, 0 }, new[] { g.crystal3got, g.muted, g.currentlevel, g.score });
	}

	[Fact]
	public void PopUpsCountAndLockTheCursorOnlyWhenTheLastCloses()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Frames(1);
		g.SHOWUI("QUITGAME");
		g.SHOWUI("UIloading");
		// Shows are counted at once, but the prefabs appear a frame later. With two open, closing
		// one leaves UIopen at 1 and the cursor still free.
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		Frames(1);
		Assert.NotNull(GameObject.Find("QUITGAME(Clone)"));
		Engine.Call(Find<QUITGAME>("quitmenu"), "DONTQUIT");
		Frames(1);
		Assert.Null(GameObject.Find("QUITGAME(Clone)"));
		Assert.Equal(1, g.UIopen);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		g.CLOSEUI();
		g.CLOSEUI();
		Assert.Equal(0, g.UIopen);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
		g.SHOWUI("UIloading");
		// Focus does not lock the cursor while a pop-up is open. Once the last one closes, focus
		// locks it again even after it was set back to None by hand.
		Engine.Focus(true);
		Engine.Focus(true);
		Assert.Equal(CursorLockMode.None, Cursor.lockState);
		g.CLOSEUI();
		Cursor.lockState = CursorLockMode.None;
		Engine.Focus(true);
		Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
	}

	[Fact]
	public void ScoreAndMessagePopUpsShowThenGo()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Frames(1);
		// The two scores add up in g.score and in PlayerPrefs (10 + 25 = 35), while the score text
		// shows only the latest amount, 25.
		g.SHOWSCORE(10);
		g.SHOWSCORE(25);
		g.SHOWMESSAGE(3, "DOOR OPEN");
		Frames(2);
		Assert.Equal(35, g.score);
		Assert.Equal(35, PlayerPrefs.GetInt("score"));
		Text score = Find<Text>("scoretext");
		Assert.Equal("25", score.text);
		Assert.True(score.rectTransform.anchoredPosition.y > 0);
		Assert.Equal("DOOR OPEN", Find<Text>("messagetext").text);
		// The score pop-up is gone after 2.1 s, while the 3-second message remains until just past
		// 3.1 s.
		Seconds(2.1f);
		Assert.Null(GameObject.Find("SCORETEXT(Clone)"));
		Assert.NotNull(GameObject.Find("UItextmessage(Clone)"));
		Seconds(1);
		Assert.Null(GameObject.Find("UItextmessage(Clone)"));
	}

	[Fact]
	public void LookPressLastsAboutAFrameAndHelpHidesAfterFiveSeconds()
	{
		globalvars g = Root().GetComponent<globalvars>();
		Engine.Build(() => { foreach (string n in new[] { "interacttext", "jumptext", "movetext", "looktext" }) new GameObject(n); });
		Frames(1);
		g.LOOKPRESSED();
		Assert.Equal(1, g.PRESSING);
		Frames(1);
		Assert.Equal(0, g.PRESSING);
		g.HIDEHELP();
		Seconds(4.9f);
		Assert.NotNull(GameObject.Find("jumptext"));
		Seconds(0.2f);
		Assert.Null(GameObject.Find("jumptext"));
		Assert.Null(GameObject.Find("looktext"));
	}

	[Fact]
	public void SoundsPlayTheirClipsOnSfx()
	{
		audiomanager a = Root().GetComponent<audiomanager>();
		Frames(1);
		a.playGASP();
		for (int i = 0; i < 12; i++) a.PLAYRANDOMLAZER();
		Assert.Equal("SFX/SFX-gasp2", Sfx.Played[0].name);
		// Only the distinct names are compared, sorted, so the order and number of repeats among
		// the random picks do not matter.
		string[] lazers = Sfx.Played.Skip(1).Select(c => c.name).Distinct().OrderBy(n => n).ToArray();
		Assert.Equal(new[] { "SFX/lazer1", "SFX/lazer2", "SFX/lazer3", "SFX/lazer4" }, lazers);
	}
}
