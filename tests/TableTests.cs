/*
 * Tests the card table: the deal, the trump and contract boards, the play of a trick, the card
 * rules and who takes a trick. Card codes are suit × 100 + rank, suits 1 to 4 and ranks 2 to 14.
 * Some tests drive the game through taps and waits; others set ZClass fields and call private Card
 * and Table methods through Private.Call, so the rules are checked on made-up hands without
 * playing whole rounds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests : SeatOnePlay
{
	[Fact]
	public void DealGivesThirteenEachAndLaysSeatOnesHandInTwoRows()
	{
		Run("tap Naturel", "wait 0.05");
		int[] cards = ZClass.PlayerCards.Cast<int>().ToArray();
		// Each of the 52 codes must be valid and distinct.
		Assert.Equal(52, cards.Distinct().Count(c => c / 100 >= 1 && c / 100 <= 4 && c % 100 >= 2 && c % 100 <= 14));
		// Seat one's hand is sorted from the highest code down.
		for (int i = 0; i < 12; i++)
			Assert.True(ZClass.PlayerCards[0, i] > ZClass.PlayerCards[0, i + 1]);
		// The seat comes from the flattened array: index 30 gives 30 / 13 + 1 = seat 3, and that
		// seat chooses first.
		int holder = Enumerable.Range(0, 52).First(i => cards[i] == 102) / 13 + 1;
		Assert.Equal(holder, ZClass.Playerturn);

		string shown = Run("wait 1.3", "show");
		for (int i = 0; i < 13; i++)
		{
			Vector3 p = Find(ZClass.PlayerCards[0, i].ToString()).transform.position;
			// Slots 0 to 6 lie on the row near y −1.98 and slots 7 to 12 on the row near −3.02,
			// within 0.2; x rises along each row.
			Assert.InRange(p.y - (i < 7 ? -1.98f : -3.02f), -0.2f, 0.2f);
			if (i != 0 && i != 7)
				Assert.True(p.x > Find(ZClass.PlayerCards[0, i - 1].ToString()).transform.position.x);
			// Other seats' cards must not appear as objects in the show output.
			for (int seat = 1; seat < 4; seat++)
				Assert.DoesNotContain("  " + ZClass.PlayerCards[seat, i] + "\n", shown);
		}

		// Each new deal passes the choice to the next seat and takes the next contract.
		List<int> contracts = new List<int>();
		for (int round = 2; round <= 20; round++)
		{
			// Reloading the scene deals again without the round being played.
			Application.LoadLevel("start_scene");
			Run("wait 0.05");
			contracts.Add(ZClass.oyun);
			// With holder 3, round 2 gives (3 + 0) % 4 + 1 = 4.
			Assert.Equal((holder + round - 2) % 4 + 1, ZClass.Playerturn);
		}
		// The contract steps by one from 5 and wraps from 9 to 0.
		Assert.Equal(new[] { 5, 6, 7, 8, 9, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1, 2, 3 }, contracts);
	}

	[Fact]
	public void SeatOneChoosesTheTrumpOnTheBoard()
	{
		Run("tap Naturel");
		// Set just after the load so that seat one is shown the trump board, kozBlank with 10 to
		// 40, and not the table.
		ZClass.oyunturu = 0;
		ZClass.Playerturn = 4;
		string shown = Run("wait 0.6", "show");
		foreach (string item in new[] { "kozBlank", "10", "20", "30", "40" })
			Assert.Contains("  " + item + "\n", shown);
		Assert.False(Shown("Table"));

		// Tapping 30 chooses trump suit 3.
		Run("tap 30");
		Assert.Equal(3, ZClass.koz);
		// Waits up to 60 × 0.05 seconds for kozG to appear.
		for (int i = 0; i < 60 && !Shown("kozG"); i++)
			Run("wait 0.05");
		Run("wait 0.05");
		Assert.Null(Find("kozBlank"));
		Assert.True(Shown("Table"));
		Assert.True(Shown("kozlar2"));
		// The kozG marker starts low on the screen and rises to about 3.35 after three seconds.
		Assert.True(Find("kozG").transform.position.y < -2.5f);
		Run("wait 3");
		Assert.Equal(3.35f, Find("kozG").transform.position.y, 1);
		// The choice counts once in seat one's trump counter.
		Assert.Equal(1, ZClass.playerkozceza[0, 0]);
	}

	[Fact]
	public void SeatOneChoosesAContractAndUsedOnesAreRefused()
	{
		Run("tap Dejenere");
		ZClass.Playerturn = 4;
		// Marks contract 5 as used up, so its button shows dimmed: contract c uses cezalar[c − 4].
		ZClass.cezalar[1] = 0;
		string shown = Run("wait 1.3", "show");
		Assert.Contains("  blank\n", shown);
		for (int i = 0; i < 10; i++)
			Assert.Contains("  " + i + (i == 5 ? " dimmed" : "") + "\n", shown);

		// A dimmed contract is refused: the board stays at y 0.5 and the counter is still 3.
		Run("tap 5", "wait 0.5");
		Assert.Equal(0.5f, Find("blank").transform.position.y, 2);
		Assert.Equal(3, ZClass.playerkozceza[0, 1]);

		Run("tap 7", "wait 3");
		Assert.Equal(7, ZClass.oyun);
		// Choosing 7 lowers cezalar[3] from 2 to 1 and the counter from 3 to 2.
		Assert.Equal(1, ZClass.cezalar[3]);
		Assert.Equal(2, ZClass.playerkozceza[0, 1]);
		Assert.True(Shown("Table"));
		Assert.True(Shown("kozlar7"));
	}

	[Fact]
	public void ComputerSeatsChooseTrumpAndContract()
	{
		Run("tap Naturel");
		ZClass.oyunturu = 0;
		ZClass.Playerturn = 1;
		Run("wait 0.05");
		int[] count = new int[4];
		for (int i = 0; i < 13; i++)
			count[ZClass.PlayerCards[1, i] / 100 - 1]++;
		// The computer takes its longest suit as trump, the lowest suit number on a tie.
		int longest = Enumerable.Range(0, 4).First(s => count[s] == count.Max()) + 1;
		Run("wait 2");
		Assert.Equal(longest, ZClass.koz);
		Assert.True(Shown("kozlar" + (longest - 1)));
		Assert.Equal(1, ZClass.playerkozceza[1, 0]);

		Run("key escape", "tap OyundanCik", "wait 0.1", "tap Dejenere");
		ZClass.Playerturn = 1;
		Run("wait 2");
		Assert.True(Shown("kozlar" + ZClass.oyun));
		// Contracts above 3 are penalty contracts and use cezalar and the second counter; the
		// others count as trump choices.
		if (ZClass.oyun > 3)
		{
			Assert.Equal(1, ZClass.cezalar[ZClass.oyun - 4]);
			Assert.Equal(2, ZClass.playerkozceza[1, 1]);
		}
		else
			Assert.Equal(1, ZClass.playerkozceza[1, 0]);
	}

	[Fact]
	public void TrickIsPlayedTakenAndLed()
	{
		Run("tap Naturel");
		// Waits up to ten seconds for seat one's turn.
		for (int i = 0; i < 100 && !SeatOneToPlay; i++)
			Run("wait 0.1");
		Run("wait 0.3");
		Assert.Contains("  turn\n", Run("show"));
		// The led suit is read from the leader's card on the table.
		int led = ZClass.cardsArray[ZClass.handWinner - 1] / 100;
		// A card outside the led suit, while the hand holds that suit, is refused: it turns red,
		// tilts and seat one keeps the turn.
		int wrong = Enumerable.Range(0, 13).Select(i => ZClass.PlayerCards[0, i]).First(c => c / 100 != led);
		Run("tap " + wrong);
		Assert.Contains("  " + wrong + " red\n", Run("show"));
		Assert.True(Find(wrong.ToString()).transform.rotation.z != 0);
		Assert.True(ZClass.playerOneBool);

		int played = PlayCard();
		Assert.Equal(led, played / 100);
		// Waits until all four seats have played.
		for (int i = 0; i < 60 && ZClass.cardsArray.Contains(0); i++)
			Run("wait 0.05");
		int[] trick = ZClass.cardsArray.ToArray();
		Assert.All(trick, c => Assert.NotEqual(0, c));
		int winner = ZClass.handWinner;
		// The taker's trick counter reads 1.
		Assert.Equal("1", Text("handText" + (winner - 1)));
		Run("wait 2");
		// After two seconds the trick's cards are gone, and the taker leads next.
		Assert.All(trick, c => Assert.Null(Find(c.ToString())));
		Assert.Equal(winner, ZClass.handWinner);
		Assert.True(winner == 1 ? SeatOneToPlay : ZClass.cardsArray[winner - 1] != 0);
	}

	// Seat 1's hand is set, then Card.CheckCard is asked about one of its cards.
	static bool SeatOneMay(int card, params int[] hand)
	{
		// Empty slots are 0, and the suit counts are rebuilt to match the hand.
		for (int i = 0; i < 13; i++)
			ZClass.PlayerCards[0, i] = i < hand.Length ? hand[i] : 0;
		for (int s = 0; s < 4; s++)
			ZClass.playerSuitCount[0, s] = hand.Count(c => c / 100 == s + 1);
		ZClass.playerOneBool = true;
		Private.Call(Find(card.ToString()).GetComponent<Card>(), "CheckCard");
		// The card counts as accepted when CheckCard has cleared playerOneBool.
		return !ZClass.playerOneBool;
	}

	// The same for seat 2, through Table.CheckCard as CheckForSelectedCard calls it.
	static bool SeatTwoMay(int card, params int[] hand)
	{
		for (int i = 0; i < 13; i++)
			ZClass.PlayerCards[1, i] = i < hand.Length ? hand[i] : 0;
		for (int s = 0; s < 4; s++)
			ZClass.playerSuitCount[1, s] = hand.Count(c => c / 100 == s + 1);
		// The arguments are derived from the hand as CheckForSelectedCard would pass them; 3 is
		// the suit counted against in nonKupa.
		int nonKoz = hand.Count(c => c / 100 != ZClass.koz), nonKupa = hand.Count(c => c / 100 != 3);
		int highestKoz = hand.Where(c => c / 100 == ZClass.koz).Select(c => c % 100).DefaultIfEmpty(0).Max();
		int slot = System.Array.IndexOf(hand, card);
		object x = Private.Call(Find("Table").GetComponent<Table>(), "CheckCard", card / 100, card % 100, nonKoz, highestKoz, card, ZClass.cardsArray[ZClass.handWinner - 1] / 100, 1, slot, nonKupa);
		// The test takes a return of 14 as the card being allowed.
		return (int)x == 14;
	}

	/// <summary>
	/// Sets up a trick: the leader's card is placed at slot leader − 1, and a led card of 0 leaves
	/// the table empty for the leader to open.
	/// </summary>
	static void Trick(int oyun, int koz, int leader, int led, int usteCikma = 1)
	{
		ZClass.oyun = oyun;
		ZClass.koz = koz;
		ZClass.usteCikma = usteCikma;
		ZClass.handWinner = leader;
		ZClass.cardsArray = new int[4];
		ZClass.cardsArray[leader - 1] = led;
		ZClass.OrtadakiHighestSuitCard = led % 100;
		ZClass.highestKozCard = 0;
		ZClass.kozVar = ZClass.kozCikti = ZClass.kupaCikti = false;
	}

	[Fact]
	public void CardRulesForSeatOneAndTheComputerSeats()
	{
		Run("tap Naturel", "wait 0.05");
		foreach (System.Func<int, int[], bool> may in new System.Func<int, int[], bool>[] { SeatOneMay, SeatTwoMay })
		{
			// lead is the tested seat itself, for tricks it opens; follower is the seat whose lead
			// it answers.
			int lead = may == SeatOneMay ? 1 : 2, follower = lead == 1 ? 2 : 3;
			// Following suit; trumping only when void in the led suit.
			Trick(0, 1, follower, 209);
			// With 209 led and 210 held, trump 303 is refused; 104 is refused for the same reason.
			Assert.False(may(303, new[] { 303, 210 }));
			Assert.False(may(104, new[] { 210, 104 }));
			Assert.True(may(210, new[] { 210, 104 }));
			Assert.True(may(104, new[] { 303, 104 }));
			// A discard needs a void in the led suit and in trump.
			Assert.False(may(303, new[] { 303, 104 }));
			// Under usteCikma 0 a card of the led suit must overtake when it can.
			Trick(0, 1, follower, 209, 0);
			// With 209 led, 205 is refused while 212 could overtake, but allowed when 208 is the
			// only other card.
			Assert.False(may(205, new[] { 205, 212 }));
			Assert.True(may(212, new[] { 205, 212 }));
			Assert.True(may(205, new[] { 205, 208 }));
			// Trump leads only once trump has been played, or from a hand of trumps.
			Trick(0, 1, lead, 0);
			Assert.False(may(104, new[] { 104, 205 }));
			Assert.True(may(104, new[] { 104, 106 }));
			ZClass.kozCikti = true;
			Assert.True(may(104, new[] { 104, 205 }));
			// Hearts lead in contracts 5 and 9 only once broken.
			Trick(5, 6, lead, 0);
			Assert.False(may(305, new[] { 305, 205 }));
			Assert.True(may(205, new[] { 305, 205 }));
			ZClass.kupaCikti = true;
			Assert.True(may(305, new[] { 305, 205 }));
			// In contract 9 a void seat must shed a heart first.
			Trick(9, 10, follower, 209);
			// Void in suit 2 and holding 305, the seat must shed it and not 410.
			Assert.False(may(410, new[] { 410, 305 }));
			Assert.True(may(305, new[] { 410, 305 }));
		}
	}

	/// <summary>
	/// Slot i of cards is seat i + 1's card, and the leader's card gives the led suit.
	/// </summary>
	static int Winner(int leader, params int[] cards)
	{
		ZClass.cardsArray = cards;
		ZClass.handWinner = leader;
		Private.Call(Find("Table").GetComponent<Table>(), "SelectWinningPlayer");
		return ZClass.handWinner;
	}

	[Fact]
	public void TrickGoesToTheHighestTrumpElseTheHighestOfTheLedSuit()
	{
		Run("tap Naturel", "wait 0.05");
		ZClass.oyun = 0;
		ZClass.koz = 1;
		// Trump 1, seat 2 leads 210: seat 4's 102 trumps the higher 214. In the next trick seat
		// 3's 113 is the highest trump.
		Assert.Equal(4, Winner(2, 209, 210, 214, 102));
		Assert.Equal(3, Winner(2, 105, 210, 113, 102));
		ZClass.oyun = 4;
		ZClass.koz = 5;
		// Trump 5 matches no suit: leader 3's 210 loses to seat 4's 214, the 203 led by seat 2
		// loses to seat 3's 205, and a lead no one follows stays with seat 2.
		Assert.Equal(4, Winner(3, 209, 305, 210, 214));
		Assert.Equal(3, Winner(2, 314, 203, 205, 414));
		Assert.Equal(2, Winner(2, 114, 203, 314, 414));
	}
}
