// The main menu, the about text, the achievements.
using UnityEngine;

public class MenuTests : Play
{
	/// <summary>
	/// The x of the menu box drawn in the last frame; a falling value shows the box sliding left.
	/// </summary>
	static float BoxX() { return Drawn("Box").First(r => r.style == "menuBox").rect.x; }

	// Achievement i's icon, and the description shown with the mouse over it (icons 80 px apart from (280,192)).
	static string Icon(int i) { return Drawn("DrawTexture").Single(r => r.rect.x == 280 + i % 6 * 80 && r.rect.y == 192 + i / 6 * 80).text; }

	/// <summary>
	/// Puts the mouse 32 px inside icon i (i = 3 gives (552, 224)), then runs a frame so the GUI
	/// redraws with the hover. It returns the description label drawn at x 296.
	/// </summary>
	static string Hover(int i)
	{
		MoveTo(312 + i % 6 * 80, 224 + i / 6 * 80);
		Engine.Step();
		return Drawn("Label").Single(r => r.rect.x == 296).text;
	}

	[Fact]
	public void MenuSlidesInAndNavigates()
	{
		// the box slides left and rests at the centre; a click while it slides does nothing
		Engine.Step();
		float x = BoxX();
		Engine.Step();
		Assert.True(BoxX() < x);
		GUIRecord b = Find("ACHIEVEMENTS");
		// This click comes while the box is still sliding. After 2 s the box rests at 368, and
		// with no BACK drawn the screen is still the main menu.
		Click(b.rect.x + 10, b.rect.y + 10);
		Wait(2);
		Assert.Equal(368, BoxX());
		Assert.Null(Find("BACK"));
		// each screen is reached and left with BACK, then again with Escape
		foreach (var (screen, mark) in new[] { ("ACHIEVEMENTS", "locked"), ("UPGRADES", "NEXT"), ("OPTIONS", "CLEAR PROGRESS"), ("ABOUT", "BACK") })
		{
			Click(screen);
			Wait(4);
			Assert.NotNull(Find(mark));
			Click("BACK");
			Click(screen);
			Wait(4);
			Press(KeyCode.Escape);
		}
		// Escape on a sub-screen only goes back. Only Escape on the main menu requests quitting.
		Assert.False(Application.quitRequested);
		Wait(4);
		Assert.NotNull(Find("START"));
		Press(KeyCode.Escape);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void EscapeOrPPausesPlay()
	{
		Start();
		foreach (KeyCode key in new[] { KeyCode.Escape, KeyCode.P })
		{
			Assert.False(GUIScript.paused);
			Press(key);
			Assert.True(GUIScript.paused);
			// Play time is read while paused, and clicking CONTINUE must not add to it.
			float t = Achivements.timeSpent;
			Click("CONTINUE");
			Assert.Equal(t, Achivements.timeSpent);
			// Lets play run before the next key, so each key pauses from a running game.
			Wait(0.1f);
		}
		// the key again, once the menu shows, resumes play
		Press(KeyCode.P);
		// Gives the menu time to come in, so the second key resumes play and locks the cursor.
		Wait(2);
		Press(KeyCode.Escape);
		Assert.False(GUIScript.paused);
		Assert.True(Screen.lockCursor);
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void AboutShowsTheText()
	{
		Click("ABOUT");
		Wait(4);
		// The about screen draws one label only.
		Assert.StartsWith("Game by Example Studio\n", Drawn("Label").Single().text);
	}

	[Fact]
	public void ScriptsCountStatistics()
	{
		Start();
		EnemyController e = Spawn(new Vector3(0, 0, 12));
		Engine.Step();
		e.doDamage(50);
		((GameObject)Object.Instantiate(scene.birdPrefab, Vector3.zero, Quaternion.identity)).SendMessage("doDamage", 1);
		Wait(0.5f);
		Assert.Equal(1, Achivements.enemiesKilled);
		Assert.Equal(50, Achivements.moneyEarnt);
		Assert.Equal(1, Achivements.birdsKilled);
		// Start alone reaches wave 1.
		Assert.Equal(1, Achivements.maxWaveReached);
		Assert.True(Achivements.timeSpent > 0.5f);
	}

	[Fact]
	public void PassRunsEveryFiveSeconds()
	{
		Engine.Step();
		Achivements.moneyEarnt = 100;
		Achivements.maxWaveReached = 10;
		Inventory.hasMP5 = true;
		// At 4.9 s the check has not run yet; at 5.1 s it has, earning the $100 and wave-10
		// achievements and counting the pistol and the MP5 as 2 weapons.
		Wait(4.9f);
		Assert.Equal(0, Achivements.achivementsEarnt);
		Assert.Equal(1, Achivements.weaponsOwned);
		Wait(0.2f);
		Assert.Equal(2, Achivements.achivementsEarnt);
		Assert.Equal(2, Achivements.weaponsOwned);
		// the count never drops
		Achivements.moneyEarnt = 0;
		Wait(5);
		Assert.Equal(2, Achivements.achivementsEarnt);
	}

	[Fact]
	public void ScreenShowsIconsAndDescriptions()
	{
		Engine.Step();
		Achivements.moneyEarnt = 100;
		Click("ACHIEVEMENTS");
		Wait(4);
		// 24 icons in rows of 6. With $100 earned, only icon 3 is unlocked.
		for (int i = 0; i < 24; i++)
			Assert.Equal(i == 3 ? "achievement3" : "locked", Icon(i));
		Assert.Equal("Earn $100", Hover(3));
		Assert.Equal("Reach wave 10", Hover(0));
		// A bird achievement shows "Secret" until its count is reached, then shows its text and
		// its own icon.
		Assert.Equal("Secret", Hover(21));
		Achivements.birdsKilled = 1;
		Assert.Equal("Shoot a bird", Hover(21));
		Assert.Equal("achievement21", Icon(21));
		Assert.Equal("Secret", Hover(22));
		Achivements.birdsKilled = 10;
		Assert.Equal("Shoot 10 birds", Hover(22));
		MoveTo(0, 0);
		Engine.Step();
		// With the mouse off every icon, the description label is empty.
		Assert.Equal("", Drawn("Label").Single(r => r.rect.x == 296).text);
	}
}
