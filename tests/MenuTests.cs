/*
 * Tests the menu pages: settings kept in PlayerPrefs, player names, the rules page, the escape key
 * and starting a new game. The tests derive from Play, since no card is played, and Restart reads
 * the prefs file again to show what a new start of the program keeps.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SettingsAreStoredAndTakenByANewGame()
	{
		// show lists the objects on screen; the speed setting starts at slow.
		Assert.Contains("  slow", Run("tap Ayarlar", "wait 1.5", "show"));
		Run("tap fast", "tap yes", "tap off1", "wait 1");
		// Each of the three taps is checked in the stored prefs, under its own key.
		Assert.Equal(3, PlayerPrefs.GetInt("animationSpeed"));
		Assert.Equal(0, PlayerPrefs.GetInt("ustecikma"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
		// The marker cards asCard and SFXCard move onto the chosen options, within 0.1 on x and y.
		Assert.True(Vector3Near(Find("fast").transform.position, Find("asCard").transform.position));
		Assert.True(Vector3Near(Find("off1").transform.position, Find("SFXCard").transform.position));

		// tick and escape both lead back to the main page with the Naturel button.
		Assert.Contains("  Naturel", Run("tap tick", "wait 1.5", "show"));
		Assert.Contains("  Naturel", Run("tap Ayarlar", "wait 1.5", "key escape", "wait 1.5", "show"));
		Run("tap Naturel");
		// Stored speed 3 gives a wait of 0.8, tableSpeed 8 and handOverSpeed 5 in the new game.
		Assert.Equal(0.8f, ZClass.wait, 3);
		Assert.Equal(8, ZClass.tableSpeed);
		Assert.Equal(5, ZClass.handOverSpeed);
		Assert.Equal(0, ZClass.usteCikma);
		Assert.Equal(1, ZClass.SFX);
	}

	/// <summary>
	/// Compares x and y only; z is ignored.
	/// </summary>
	static bool Vector3Near(Vector3 a, Vector3 b) { return System.Math.Abs(a.x - b.x) < 0.1f && System.Math.Abs(a.y - b.y) < 0.1f; }

	[Fact]
	public void PlayerNamesAreTypedCheckedAndKept()
	{
		Run("tap You", "type Ali");
		Assert.Equal("Ali", Text("You"));
		// A name this long is refused and the previous one is kept.
		Run("tap You", "type Abdurrahmanpasa");
		Assert.Equal("Ali", Text("You"));
		// An empty name falls back to the default for that seat.
		Run("tap Deniz", "type ");
		Assert.Equal("2. Oyuncu", Text("Deniz"));

		// The new start reads the names back from the prefs file.
		Restart();
		Assert.Contains("You \"Ali\"", Run("show"));
		Run("tap Naturel");
		Assert.Equal(new[] { "Ali", "2. Oyuncu", "Yıldırım", "Arzu" }, ZClass.names);
	}

	[Fact]
	public void RulesPageShowsBothTextsAndReturns()
	{
		string rules = Run("tap Kurallar", "wait 1.5", "show");
		Assert.Contains("kural1 \"Oyuncuların", rules);
		Assert.Contains("kural2 \"Her bir oyuncunun", rules);
		Assert.Contains("  Naturel", Run("tap tick", "wait 1.5", "show"));
		Assert.Contains("  Naturel", Run("tap Kurallar", "wait 1.5", "key escape", "wait 1.5", "show"));
		Assert.False(Engine.quit);
	}

	[Fact]
	public void EscapeOnTheMainPageQuits()
	{
		// An escape taken right after another one leaves the program running on page 2; only after
		// 1.5 more seconds does escape quit.
		Run("tap Ayarlar", "key escape", "wait 1.5", "key escape");
		Assert.False(Engine.quit);
		Assert.Equal(2, ZClass.menuPageNumber);
		Run("wait 1.5", "key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void NewGameLoadsTheTableWithAFreshGame()
	{
		// Set beforehand so the test shows that a new game starts again at round 1.
		ZClass.CurrentGame = 7;
		Run("tap Dejenere", "wait 0.05");
		Assert.Equal("start_scene", Engine.scene);
		// Dejenere gives type 1, and every contract starts with 2 uses left in cezalar.
		Assert.Equal(1, ZClass.type);
		Assert.Equal(1, ZClass.CurrentGame);
		Assert.Equal(20, ZClass.AllGame);
		Assert.All(ZClass.cezalar, c => Assert.Equal(2, c));

		Restart();
		Run("tap Naturel", "wait 0.05");
		// Naturel gives type 0 and starts on contract 4.
		Assert.Equal(0, ZClass.type);
		Assert.Equal(4, ZClass.oyun);
	}
}
