/*
 * Tests seat one's controls during play: the pause and quit buttons, the escape key, the
 * penalty-card popup and the card sound setting. Each test starts a game from the menu and checks
 * objects by name, Time.timeScale and ZClass state. Snapshot joins every object's name and
 * position with the trick cards and the turn, so two snapshots match only if nothing moved or
 * changed in between.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ControlsTests : SeatOnePlay
{
	static string Snapshot()
	{
		return string.Join(" ", Engine.objects.Select(o => o.name + o.transform.position.x + o.transform.position.y)) + string.Join(",", ZClass.cardsArray) + ZClass.playTurn;
	}

	[Fact]
	public void PauseStopsTheGameAndContinueResumesIt()
	{
		Run("tap Naturel", "wait 3", "tap pause", "wait 0.05");
		Assert.True(Shown("skorTablosu"));
		Assert.False(Shown("pause"));
		Assert.Equal("1/20", Text("game"));
		// With timeScale at 0, scaled waits advance nothing, so the snapshot taken three seconds
		// later must equal this one.
		Assert.Equal(0f, Time.timeScale);
		string before = Snapshot();
		Run("wait 3");
		Assert.Equal(before, Snapshot());

		Run("tap continue");
		Assert.True(Shown("skorTablosu"));
		// The scoreboard is still up right after continue; 0.4 seconds is enough for it to close,
		// for the pause button to return and for time to run again.
		Run("wait 0.4");
		Assert.False(Shown("skorTablosu"));
		Assert.True(Shown("pause"));
		Assert.Equal(1f, Time.timeScale);
		// The round must still finish after the pause: 13 tricks in all across the four seats.
		PlayRound();
		Assert.Equal(13, ZClass.handCount.Sum());
	}

	[Fact]
	public void QuitAsksFirstAndEscapeTogglesTheWarning()
	{
		Run("tap Naturel", "wait 3", "tap pause", "tap quit", "wait 0.05");
		Assert.True(Shown("Warning"));
		Assert.StartsWith("Oyundan çıktığınız", Text("yazi"));
		Run("tap Vazgec", "wait 0.5");
		Assert.False(Shown("Warning"));
		Assert.True(Shown("skorTablosu"));
		Assert.Equal(0f, Time.timeScale);
		// The second quit goes through OyundanCik instead of Vazgec, so the menu loads and
		// timeScale is back at 1.
		Run("tap quit", "tap OyundanCik", "wait 0.05");
		Assert.Equal("menu_scene", Engine.scene);
		Assert.Equal(1f, Time.timeScale);

		// Escape opens the same warning without the pause button, and a second escape closes it
		// and restores time.
		Run("tap Naturel", "wait 3", "key escape", "wait 0.05");
		Assert.True(Shown("Warning"));
		Assert.Equal(0f, Time.timeScale);
		Run("key escape");
		Assert.False(Shown("Warning"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PenaltyCardPopupShowsTheCardsPlayedWhileHeld()
	{
		Run("tap Naturel");
		// Contract 5 is forced just after the table loads, and the elci button stays hidden until
		// a card recorded in kupalar has been played.
		ZClass.oyunturu = 5;
		Run("wait 0.05");
		Assert.False(Shown("elci"));
		PlayUntil(() => Shown("elci"));
		Assert.Contains(true, ZClass.kupalar);

		Run("press elci", "wait 0.1");
		Assert.True(Shown("kupalarBoard"));
		Assert.False(Shown("kizlarBoard"));
		// Each of the 13 kupalarKart slots must be shown exactly where kupalar is true.
		for (int i = 0; i < 13; i++)
			Assert.Equal(ZClass.kupalar[i], Shown("kupalarKart" + i));
		Run("release");
		Assert.False(Shown("motherboard"));
	}

	[Fact]
	public void CardSoundFollowsTheSetting()
	{
		Run("tap Naturel", "wait 0.05");
		// One cardFX line after the start, and a second by the time seat one's last hand slot is
		// empty.
		Assert.Single(Sounds(0));
		PlayUntil(() => ZClass.PlayerCards[0, 12] == 0);
		Assert.Equal(2, Sounds(0).Count());

		// Turns SFX off through the settings page; from marks where the new game's output begins,
		// so only its sounds are counted.
		Run("key escape", "tap OyundanCik", "wait 0.1", "tap Ayarlar", "wait 1.5", "tap off1", "key escape", "wait 1.5");
		int from = Output.Length;
		Run("tap Naturel");
		PlayUntil(() => ZClass.PlayerCards[0, 12] == 0);
		Assert.Equal(0, ZClass.PlayerCards[0, 12]);
		Assert.Empty(Sounds(from));
	}

	/// <summary>
	/// Counts the lines that read exactly "sound: cardFX" from the given offset in the captured
	/// output.
	/// </summary>
	System.Collections.Generic.IEnumerable<string> Sounds(int from)
	{
		return Output.Substring(from).Split('\n').Where(l => l == "sound: cardFX");
	}
}
