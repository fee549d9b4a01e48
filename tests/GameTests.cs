/*
 * Tests the round's end, dealing the next round and the game's end, by playing seat one through
 * whole rounds. ZClass fields are set directly after a game starts to force a contract or the last
 * round. Results are checked on the scoreboard text objects and in the score arrays.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SeatOnePlay
{
	[Fact]
	public void RoundEndWritesTheScoresAndOpensTheScoreboard()
	{
		Run("tap Naturel");
		PlayRound();
		Assert.Equal(13, ZClass.handCount.Sum());
		// After the first Naturel round only the first cell of penalty kind 0 is filled.
		Assert.True(ZClass.cezaPuanlarBool[0, 0]);
		Assert.False(ZClass.cezaPuanlarBool[0, 1]);
		Assert.Equal("1/20", Text("game"));
		Assert.Equal("Naturel", Text("gameType"));
		for (int y = 0; y < 4; y++)
		{
			int count = ZClass.handCount[y];
			Assert.Equal(count, ZClass.cezaPuanlar[y, 0, 0]);
			// Each seat has 12 cells on its row of cezaPuanlarAlt; the first holds the trick count
			// and the second stays empty.
			Assert.Equal("" + count, Text("cezaPuanlarAlt" + (y * 12)));
			Assert.Equal("", Text("cezaPuanlarAlt" + (y * 12 + 1)));
			// Each trick costs 50 here: a seat with 3 tricks shows "-150" as both its penalty
			// total and its overall total.
			Assert.Equal("" + count * -50, Text("cezaPuanlarToplam" + y));
			Assert.Equal("0", Text("kozPuanlarToplam" + y));
			Assert.Equal("" + count * -50, Text("genelToplam" + y));
		}
		Assert.False(Shown("pause"));

		// A round ends as soon as its penalty is all taken: here the 313 in contract 9.
		Run("key escape", "tap OyundanCik", "wait 0.1", "tap Naturel");
		// Forced after the table loads; the round then stops after one trick, with cards still in
		// hand.
		ZClass.oyunturu = 9;
		PlayRound();
		Assert.Equal(1, ZClass.handCount.Sum());
		Assert.Contains(ZClass.PlayerCards.Cast<int>(), c => c != 0);
		// The one seat that took a trick shows -320 as its penalty total.
		Assert.Equal("-320", Text("cezaPuanlarToplam" + ZClass.handCount.ToList().IndexOf(1)));
	}

	[Fact]
	public void ContinueDealsTheNextRoundAndKeepsTheScores()
	{
		Run("tap Naturel");
		PlayRound();
		int chooser = ZClass.Playerturn;
		int[] scores = ZClass.cezaPuanlar.Cast<int>().ToArray();
		int[] hand = Enumerable.Range(0, 13).Select(i => ZClass.PlayerCards[1, i]).ToArray();
		Run("tap continue", "wait 0.05");
		Assert.Equal(2, ZClass.CurrentGame);
		// The choice passes to the next seat, wrapping 4 to 1: a chooser of 4 gives 4 % 4 + 1 = 1.
		Assert.Equal(chooser % 4 + 1, ZClass.Playerturn);
		Assert.Equal(5, ZClass.oyun);
		Assert.Equal(scores, ZClass.cezaPuanlar.Cast<int>().ToArray());
		Assert.NotEqual(hand, Enumerable.Range(0, 13).Select(i => ZClass.PlayerCards[1, i]).ToArray());
		// Fifty-two distinct codes across the four hands means a full new deal with no card
		// repeated.
		Assert.Equal(52, ZClass.PlayerCards.Cast<int>().Distinct().Count());
	}

	[Fact]
	public void LastRoundNamesTheWinnerAndQuitGoesBackToTheMenu()
	{
		Run("tap Naturel");
		// Setting 19 makes the round played the 20th and last one.
		ZClass.CurrentGame = 19;
		PlayRound();
		Assert.False(Shown("continue"));
		// Exactly one King marker is shown, and that seat's Signs object is hidden.
		int who = Enumerable.Range(0, 4).Single(i => Shown("King" + i));
		Assert.False(Shown("Signs" + who));
		Assert.Equal("Kazanan:\n" + ZClass.names[who], Text("winText"));

		Run("tap quit", "wait 0.1");
		Assert.Equal("menu_scene", Engine.scene);
		Run("tap Naturel", "wait 0.05");
		Assert.Equal(1, ZClass.CurrentGame);
		// Quitting and starting again clears the round number, every penalty score and the end
		// flag.
		Assert.All(ZClass.cezaPuanlar.Cast<int>(), s => Assert.Equal(0, s));
		Assert.False(ZClass.gameCompletelyEnd);
	}

	[Fact]
	public void WholeGameShowsAnAdEveryFourthRoundAndFillsEveryScore()
	{
		// The fast setting is chosen first so the twenty rounds take fewer frames.
		Run("tap Ayarlar", "wait 1.5", "tap fast", "key escape", "wait 1.5", "tap Naturel");
		for (int round = 1; round <= 20; round++)
		{
			int from = Output.Length;
			PlayRound();
			// The ad is logged after rounds 4, 8, 12, 16 and 20 only.
			Assert.Equal(round % 4 == 0, Output.Substring(from).Contains("interstitial ad shown"));
			if (round < 20)
				Run("tap continue");
		}
		// Penalty totals per kind over the four seats, in each of its two halves; 6 kinds × 2 plus
		// 8 trump games gives the 20 rounds, and each trump game deals out all 13 tricks.
		int[] penalty = { 13, 13, 4, 8, 2, 1 };
		for (int k = 0; k < 6; k++)
			for (int h = 0; h < 2; h++)
			{
				Assert.True(ZClass.cezaPuanlarBool[k, h]);
				Assert.Equal(penalty[k], Enumerable.Range(0, 4).Sum(y => ZClass.cezaPuanlar[y, k, h]));
			}
		for (int k = 0; k < 8; k++)
		{
			Assert.True(ZClass.kozPuanlarBool[k]);
			Assert.Equal(13, Enumerable.Range(0, 4).Sum(y => ZClass.kozPuanlar[y, k]));
		}
		Assert.StartsWith("Kazanan:", Text("winText"));
	}
}
