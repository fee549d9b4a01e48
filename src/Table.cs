/*
 * Runs the table side of a four-seat trick-taking deal in Unity and shares all game state through
 * static fields on ZClass. Start resets the per-deal state, lets a computer opener set ZClass.oyun
 * through CheckForGame or CheckForKoz, and picks that opener's first card. OnTriggerEnter records
 * each card that reaches the table and moves ZClass.playTurn on. It then either asks the next
 * computer seat to choose with CheckForSelectedCard or, after the fourth card, scores the trick in
 * SelectWinningPlayer. CheckForSelectedCard offers candidate cards to CheckCard, which applies the
 * play rules and hands accepted cards to ThrowCard. OnTriggerExit clears the trick once all four
 * cards have left, and Update passes seat 1's touched card name to ZClass.touchCard.
 */
using System;
using UnityEngine;

/// <summary>
/// Seats are numbered 1..4 in ZClass.playTurn and ZClass.handWinner, and 0..3 as array indexes.
/// Suits are 1..4 and are stored at index suit - 1.
/// </summary>
public class Table : MonoBehaviour
{
	/// <summary>
	/// Card that is taking the trick while SelectWinningPlayer scans the four played cards. Nothing
	/// else reads it.
	/// </summary>
	private int	winningCard;
    /// <summary>
    /// Seat (1..4) that led the trick being judged. SelectWinningPlayer copies ZClass.handWinner
    /// here before overwriting it, so the led suit can still be read from that seat's entry in
    /// ZClass.cardsArray.
    /// </summary>
    private int prevHandWinner;

    /// <summary>
    /// Number of cards that have entered the trigger in the current trick. OnTriggerEnter sets it
    /// back to 0 on the fourth card.
    /// </summary>
    public int turnCount;
	/// <summary>
	/// Number of cards that have left the trigger. The fourth exit starts the per-trick reset in
	/// OnTriggerExit.
	/// </summary>
	private int exitCount		= 0;
	/// <summary>
	/// Copy of ZClass.type taken in Start. With 1, a computer opener chooses ZClass.oyun through
	/// CheckForGame. With 0, Start lowers the opener's selection counters itself.
	/// </summary>
	private int type;

	/// <summary>
	/// Delay in seconds, taken from ZClass.wait, between the fourth card of a trick and the
	/// HandOver call.
	/// </summary>
	private float waitInvoke;

	public int[] cardStrength	= new int[4];

	/// <summary>
	/// One TextMesh per seat showing ZClass.handCount. Start sets all four to 0, and
	/// SelectWinningPlayer refreshes only the trick winner's.
	/// </summary>
	public GameObject[] handText= new GameObject[4];
	/// <summary>
	/// Indexed by ZClass.oyun (0..9). Start activates the entry for the chosen value.
	/// </summary>
	public GameObject[] kozlar	= new GameObject[10];

	/// <summary>
	/// Per suit (index suit - 1): true once a rank 14 card of that suit has been played this deal.
	/// OnTriggerEnter sets it, and only Start clears it.
	/// </summary>
	private bool[] AsCikti		= new bool[4];
	/// <summary>
	/// Per suit: the number of completed tricks whose lead card was in that suit. It is counted
	/// before the winner is decided.
	/// </summary>
	private int[] ElCount		= new int[4];

	/// <summary>
	/// These three per-suit arrays record which ranks 12, 11 and 13 have been seen this deal.
	/// OnTriggerEnter sets them, and only Start clears them.
	/// </summary>
	public bool[] kızÇıktı	= new bool[4];
	public bool[] valeÇıktı	= new bool[4];
	public bool[] papazÇıktı= new bool[4];
	/// <summary>
	/// Per suit: set once some player has played a different suit to a trick led in that suit.
	/// Start presets suit 3 for oyun 5 and 9. The lead rules avoid flagged suits and change course
	/// once all four are flagged.
	/// </summary>
	public bool[] basıldı	= new bool[4];

	/// <summary>
	/// Tricks still to be completed. OnTriggerExit lowers it after each trick, and the oyun 8
	/// leading and scoring rules read it.
	/// </summary>
	private int handsLeft 		= 13;
	/// <summary>
	/// ThrowCard sets this when a card is chosen. CheckForSelectedCard tests it to decide whether
	/// the fallback loops run, and clears it before returning so each call starts false.
	/// </summary>
	private bool played;
	/// <summary>
	/// The ortada flags describe only the current trick. OnTriggerEnter sets them from each played
	/// card, and OnTriggerExit clears them after the fourth exit.
	/// </summary>
	private bool ortadaAsVar	= false;
	public bool ortadaKupaVar 	= false;
	public bool ortadaKızVar 	= false;
	public bool ortadaPapazVar 	= false;
	public bool ortadaValeVar 	= false;

	public bool ortadaKupaAsVar 	= false;
	public bool ortadaKupaKingVar 	= false;
	/// <summary>
	/// Highest rank of the led suit played so far in this trick. It is updated with the same test
	/// as ZClass.OrtadakiHighestSuitCard and reset at the same moment, and the card-choice rules
	/// compare against this copy.
	/// </summary>
	public int ortadakiHighestSuitCard = 0;


	public GameObject pauseButton;
	/// <summary>
	/// Touch input is ignored until setPlayBoolean runs, 0.4 seconds after Start.
	/// </summary>
	private bool playAllowed;

	public GameObject kozG;
	/// <summary>
	/// Activated when a suit 3 card is played in oyun 5, a rank 11 or 13 card in oyun 7, or a rank
	/// 12 card in oyun 6.
	/// </summary>
	public GameObject elci;
	
	/// <summary>
	/// Threshold of 3 or 4 tricks that switches the oyun 8 strategy in CheckForSelectedCard.
	/// Random.Range with int arguments excludes its upper bound, so 5 never occurs.
	/// </summary>
	private int randomHands;
	/// <summary>
	/// Per-deal setup. Counters and flags are reset before any choice is made, because CheckForGame
	/// and CheckForSelectedCard read ZClass.playerSuitCount and the flag arrays. handWinner must
	/// equal playTurn before CheckForSelectedCard runs, since CheckCard treats the seat equal to
	/// handWinner as the leader.
	/// </summary>
	void Start()
	{
		type		= ZClass.type;
		waitInvoke	= ZClass.wait;

		for (int i = 0; i < 4; i++)
		{
			// cardsArray holds each seat's card in the current trick by seat index. handCount
			// holds each seat's score for the deal.
			ZClass.cardsArray[i] = 0;
			ZClass.handCount[i]	 = 0;
		}

		// At the start of a deal the opener is both the current seat and the trick leader, so
		// CheckCard takes its leader branch for the first card.
		ZClass.handWinner	= ZClass.playTurn;
		prevHandWinner		= ZClass.handWinner;

		for(int a=0;a<4;a++)
		{
			AsCikti[a] = false;
			handText[a].GetComponent<TextMesh>().text = string.Empty + 0;
			kızÇıktı[a] = false;
			valeÇıktı[a] = false;
			papazÇıktı[a] = false;
			basıldı[a] = false;
		}
		// kozCikti lasts for the whole deal, so it must be cleared here rather than per trick.
		ZClass.kozCikti	= false;
		ZClass.kozVar	= false;

		// Seat 1 plays through touch input. Any other opener picks the game value and its first
		// card here.
		if (ZClass.playTurn != 1)
		{		
			if (type == 1)
			{
				CheckForGame();
			}
			else if (ZClass.oyun <= 3)
			{
				// CheckForKoz keeps oyun in 0..3 and makes koz the opener's longest suit. When
				// oyun already names a penalty game, it is left as it is.
				CheckForKoz();
			}

			CheckForSelectedCard();
		}

		// With type 0 the counters are lowered here for every opener, including seat 1. With type
		// 1, CheckForGame lowers them instead, so the two paths never both apply. Column 0 of
		// playerkozceza is what CheckForGame reads as kozLeft, and column 1 as cezaLeft.
		if (type == 0)
		{
			if(ZClass.oyun <= 3)
			{
				ZClass.playerkozceza[(ZClass.playTurn - 1), 0] -= 1;
			}
			else
			{
				ZClass.playerkozceza[(ZClass.playTurn - 1), 1] -= 1;
				// cezalar is indexed by oyun - 4, so oyun 4..9 map to entries 0..5.
				ZClass.cezalar[(ZClass.oyun - 4)] -= 1;
			}
		}

		pauseButton.SetActive(true);
		kozG.SetActive(true);
		// kozlar has ten entries, matching oyun 0..9.
		kozlar[ZClass.oyun].SetActive(true);

		randomHands = UnityEngine.Random.Range(3, 5);
		// For oyun 5 and 9, suit 3 starts flagged in basıldı, so lead rules that avoid flagged
		// suits skip suit 3 from the first trick. This runs after the opener's first choice above,
		// so that choice does not see the flag.
		if (ZClass.oyun == 5 || ZClass.oyun == 9)
		{
			basıldı[2] = true;
		}
		// gameReady gates Update's touch handling together with playAllowed.
		ZClass.gameReady = true;

		Invoke("setPlayBoolean",0.4f);
	}

	/// <summary>
	/// Bubble-sorts the hands of seats 2..4 (rows 1..3) by descending card code. Higher suits come
	/// first, higher ranks come first within a suit, and empty 0 slots go last. Only CheckForGame
	/// calls it, for oyun 8, where it changes which slot the candidate loops meet first. Example: a
	/// row starting 103, 0, 212 becomes 212, 103, 0.
	/// </summary>
	void ReverseBubbleSort()
	{
		int temp;
		bool swapped = true;

		for (int j = 1; j < 4; j++)
		{
			while (swapped)
			{
				swapped = false;
				for (int i = 0; i < 12; i++)
				{
					if (ZClass.PlayerCards[j, i] < ZClass.PlayerCards[j, i + 1])
					{
						temp = ZClass.PlayerCards[j,i];
						ZClass.PlayerCards[j,i] = ZClass.PlayerCards[j, i + 1];
						ZClass.PlayerCards[j, i + 1] = temp;

						swapped = true;
					}
				}
			}
			// Re-arms the while loop for the next row. Without this, the rows after the first
			// would not be sorted.
			swapped = true;
		}
	}

	/// <summary>
	/// Records one card reaching the table. The collider's name must be the card code as an
	/// integer, or int.Parse throws. While a trick is in progress, ZClass.handWinner still holds
	/// the leader's seat, so ZClass.cardsArray[handWinner - 1] is the led card in every test below.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		turnCount++;

		// Seat 1's hand is re-sorted on each of its plays, and its count of remaining cards is
		// lowered.
		if (ZClass.playTurn == 1 )
		{
			CardSort();
			ZClass.cardsLeft--;
			ZClass.sortBool = true;
		}

		// Card codes are suit * 100 + rank, so code / 100 gives the suit and code % 100 the rank.
		// For example, 314 is suit 3, rank 14.
		ZClass.cardsArray[ZClass.playTurn-1] = int.Parse (other.name);

		// AsCikti lasts for the deal, while ortadaAsVar lasts only for this trick.
		if (ZClass.cardsArray[ZClass.playTurn - 1] % 100 == 14)
		{
			AsCikti[ZClass.cardsArray[ZClass.playTurn - 1] / 100 - 1] = true;
			ortadaAsVar = true;
		}
		if (ZClass.cardsArray[ZClass.playTurn - 1] % 100 == 13)
		{
			ortadaPapazVar = true;
		}
		if (ZClass.cardsArray[ZClass.playTurn - 1] % 100 == 12)
		{
			ortadaKızVar = true;
		}
		if (ZClass.cardsArray[ZClass.playTurn - 1] % 100 == 11)
		{
			ortadaValeVar = true;
		}
		if (ZClass.cardsArray[ZClass.playTurn - 1] == 314)
		{
			ortadaKupaAsVar = true;
		}
		if (ZClass.cardsArray[ZClass.playTurn - 1] == 313)
		{
			ortadaKupaKingVar = true;
		}
		// For the leader's own card this test compares the card with itself, so the value starts
		// at the lead rank. Example: lead 207, then 210 and 105 follow. The value goes 7, then 10,
		// and 105 is ignored because it is a different suit.
		if(ZClass.cardsArray[ZClass.handWinner-1]/100 == ZClass.cardsArray[ZClass.playTurn-1]/100 && (ZClass.cardsArray[ZClass.playTurn-1]%100 > ortadakiHighestSuitCard))
        {
			ortadakiHighestSuitCard = ZClass.cardsArray[ZClass.playTurn - 1] % 100;
        }

		// Seats rotate 1, 2, 3, 4, 1. The update has to happen before the next computer seat is
		// asked to choose.
		ZClass.playTurn += 1;

		if (ZClass.playTurn > 4)
		{
			ZClass.playTurn = 1;
		}
		// kozCikti stays set for the rest of the deal and lets a leader open with koz. kozVar and
		// highestKozCard describe only this trick. When koz is above 4, as it is for oyun 4..9
		// after CheckForGame, no card matches.
		if (int.Parse(other.name)/100 == ZClass.koz)
		{
			ZClass.kozCikti = true;
			ZClass.kozVar = true;
		}
		// kupaCikti stays set as far as this class goes. CheckCard reads it to allow leading suit
		// 3 in oyun 5 and 9.
		if (int.Parse(other.name)/100 == 3)
		{
			ZClass.kupaCikti = true;
			ortadaKupaVar = true;
		}
		if (int.Parse(other.name)%100 > ZClass.highestKozCard && int.Parse(other.name)/100 == ZClass.koz)
		{
			ZClass.highestKozCard = int.Parse(other.name)%100;
		}
		// Same test as the local ortadakiHighestSuitCard update above. CheckCard and
		// highestUnderTable use this shared copy.
		if(int.Parse(other.name)%100 > ZClass.OrtadakiHighestSuitCard && int.Parse(other.name)/100 == ZClass.cardsArray[ZClass.handWinner-1]/100)
        {
			ZClass.OrtadakiHighestSuitCard = int.Parse(other.name)%100;
        }

		if(int.Parse(other.name)%100 == 13)
		{
			papazÇıktı[int.Parse(other.name)/100-1] = true;
		}

		if(int.Parse(other.name)%100 == 12)
		{
			kızÇıktı[int.Parse(other.name)/100-1] = true;
		}

		if(int.Parse(other.name)%100 == 11)
		{
			valeÇıktı[int.Parse(other.name)/100-1] = true;
		}

		// A card off the led suit flags the led suit in basıldı. The leader's own card always
		// matches the led suit, so only followers can set the flag.
		if (int.Parse(other.name) / 100 != ZClass.cardsArray[ZClass.handWinner-1] / 100)
		{
			basıldı[ZClass.cardsArray[ZClass.handWinner-1] / 100-1] = true;
		}
		if (ZClass.oyun == 5)
		{
			if(int.Parse(other.name)/100 == 3)
			{
				// kupalar is indexed by rank - 2, so ranks 2..14 map to entries 0..12.
				ZClass.kupalar[int.Parse(other.name)%100-2] = true;
				elci.SetActive(true);
			}
		}
		else if (ZClass.oyun == 7)
		{
			// erkekler holds rank 11 cards at suit - 1 (0..3) and rank 13 cards at suit + 3
			// (4..7). Example: card 213 sets index 5.
			if(int.Parse(other.name)%100 == 11)
			{
				ZClass.erkekler[int.Parse(other.name)/100-1] = true;
				elci.SetActive(true);
			}
			else if(int.Parse(other.name)%100 == 13)
			{
				ZClass.erkekler[int.Parse(other.name)/100+3] = true;
				elci.SetActive(true);
			}
		}
		else if (ZClass.oyun == 6)
		{
			if(int.Parse(other.name)%100 == 12)
			{
				// kizlar is indexed by suit - 1.
				ZClass.kizlar[int.Parse(other.name)/100-1] = true;
				elci.SetActive(true);
			}
		}

		// ElCount must be counted before SelectWinningPlayer, which replaces handWinner and with
		// it the index of the led card. HandOver is delayed by waitInvoke, and the per-trick reset
		// happens later in OnTriggerExit.
		if (turnCount >= 4)
		{
			turnCount = 0;
			ElCount[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1]++;
			SelectWinningPlayer();
			Invoke("HandOver", waitInvoke);
		}
		else if (ZClass.playTurn != 1)
		{
			// Only computer seats are asked here. Seat 1's next card comes from touch input.
			CheckForSelectedCard();
		}
	}

	/// <summary>
	/// Clears the trick state once four cards have left the trigger, in whatever order they leave.
	/// Because cardsArray is zeroed here, handWinnerSuit is 0 when the next leader chooses.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		exitCount++;

		if (exitCount >= 4)
		{
			for (int i = 0; i < 4; i++)
			{
				ZClass.cardsArray[i] = 0;
			}

			if (ZClass.playerCounter >= 4)
			{
				// CheckForSelectedCard picks its rule branch from playerCounter. The value wraps
				// to 0 here once it reaches 4.
				ZClass.playerCounter = 0;
			}


			// handsLeft falls only here, after SelectWinningPlayer has already scored the trick.
			handsLeft--;
			ZClass.highestKozCard = 0;
			ZClass.OrtadakiHighestSuitCard = 0;
			ZClass.kozVar = false;
			exitCount = 0;
			ZClass.sortBool = false;
			ortadaAsVar = false;
			ortadaKupaVar = false;
			ortadaKızVar = false;
			ortadaPapazVar = false;
			ortadaValeVar = false;
			ortadaKupaAsVar = false;
			ortadaKupaKingVar = false;
			ortadakiHighestSuitCard = 0;

			// When the trick winner is a computer seat, its lead is chosen here, after the
			// per-trick fields above are reset.
			if (ZClass.playTurn != 1)
			{
				CheckForSelectedCard();
			}
		}
	}

	/// <summary>
	/// Chooses the card for the computer seat ZClass.playTurn. It first derives hand statistics
	/// from PlayerCards and playerSuitCount. It then follows a rule set picked by ZClass.oyun and
	/// ZClass.playerCounter, offering candidate cards to CheckCard one slot at a time. When
	/// CheckCard plays a card it returns 14, so the loop's i++ makes 15 and ends the scan;
	/// otherwise the scan continues. If no rule led to a play, runEmergencyLoop offers every card
	/// in slot order.
	/// </summary>
	void CheckForSelectedCard()
	{
		int cardSuit = 0;
		int cardNumber = 0;
		int nonKozCount = 0;
		int highestKozInHand = 0;
		int tempCard = 0;
		int nonKupaCount = 0;
		// When this seat leads, cardsArray was cleared after the previous trick, so handWinnerSuit
		// is 0 and no card in the hand matches it.
		int handWinnerSuit = ZClass.cardsArray[ZClass.handWinner - 1]/100;
		int playerTurnIndex = ZClass.playTurn-1;
		// Minimum searches start at 15 and maximum searches at 0, just outside the rank range
		// 2..14. A value still at 15 or 0 means no card matched.
		int shortestSuitCount = 15;
		int longestSuitCount = 0;
		int shortestSuit = 0;
		int longestSuit = 0;
		int shortestNonKupaSuit = 0;
		int shortestNonKozSuit = 0;
		int lowestOfNonKupaSuit = 15;
		int shortestNonKupaCount = 15;
		int shortestNonKozCount = 15;
		int highestOfShortestSuit = 0;
		int highestOfLongestSuit = 0;
		int lowestOfShortestSuit = 15;
		int lowestCard = 15;
		int lowestNonKupaCard = 15;
		int highestCard = 0;
		// Highest rank of the led suit held that is still below ZClass.OrtadakiHighestSuitCard, or
		// 0 if there is none. Example: with a table top of 10 and 4, 9 and 12 of the led suit in
		// hand, this gives 9.
		int highestUnderTable = 0;
		int highestOfLedSuit = 0;
		int highestOfHandSuit = 0;
		int lowestOfHandSuit = 15;

		bool haveKupaKing = false;
		bool haveKız = false;
		bool haveVale = false;
		bool havePapaz = false;
		bool haveKupaAs = false;
		bool haveKupa = false;
		bool haveBeneath8 = false;
		bool haveBeneath11 = false;
		bool haveBeneath12 = false;
		int[] lowestInSuit = new int[4];
		int[] highestInSuit = new int[4];
		bool[] haveKızForGrand = new bool[4];
		bool[] haveValeForGrand = new bool[4];
		bool[] havePapazForGrand = new bool[4];
		bool haveKozAs = false;
		bool haveKozPapaz = false;
		bool canPlayAs = false;
		bool canPlayPapaz = false;
		bool[] haveHandSuitAs = new bool[4];
		bool[] haveHandSuitPapaz = new bool[4];

		for (int i = 0; i < 13; i++)
		{
			if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == handWinnerSuit && ZClass.PlayerCards[playerTurnIndex, i] % 100 > highestOfLedSuit)
            {
				highestOfLedSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
            }
		}

		// Suit statistics from playerSuitCount. Index 2 (suit 3) is skipped by the nonKupa values.
		// The koz suit is skipped by the nonKoz, shortest and longest values, and no suit is
		// skipped when koz is above 4. The shortest searches use a strict test and keep the lowest
		// tied suit, while the longest search uses <= and keeps the highest. Example with koz 3
		// and counts 3, 3, 4, 3: shortestSuit is 1 and longestSuit is 4. The shortest suit may
		// hold zero cards, which leaves lowestOfShortestSuit at 15.
		for (int i = 0; i < 4; i++)
		{
			lowestInSuit[i] = 15;
			highestInSuit[i] = 0;
			if (i != 2)
			{
				nonKupaCount += ZClass.playerSuitCount[playerTurnIndex, i];
				if (shortestNonKupaCount > ZClass.playerSuitCount[playerTurnIndex, i])
				{
					shortestNonKupaCount = ZClass.playerSuitCount[playerTurnIndex, i];
					shortestNonKupaSuit = i + 1;
				}
			}
			if (i != ZClass.koz - 1 && shortestNonKozCount > ZClass.playerSuitCount[playerTurnIndex, i])
			{
				shortestNonKozCount = ZClass.playerSuitCount[playerTurnIndex, i];
				shortestNonKozSuit = i + 1;
			}

			if (i != ZClass.koz - 1)
			{
				nonKozCount += ZClass.playerSuitCount[playerTurnIndex, i];
			}

			if (i != ZClass.koz - 1 && shortestSuitCount > ZClass.playerSuitCount[playerTurnIndex, i])
			{
				shortestSuitCount = ZClass.playerSuitCount[playerTurnIndex, i];
				shortestSuit = i + 1;
			}
			if (i != ZClass.koz - 1 && longestSuitCount <= ZClass.playerSuitCount[playerTurnIndex, i])
			{
				longestSuitCount = ZClass.playerSuitCount[playerTurnIndex, i];
				longestSuit = i + 1;
			}
		}

		// One pass over the 13 slots fills in the rank extremes and the flags. Empty slots hold 0,
		// so the minimum searches exclude them explicitly. Suit tests ignore them because suit 0
		// never equals 1..4.
		for (int i = 0; i < 13; i++)
		{
			if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == ZClass.koz && ZClass.PlayerCards[playerTurnIndex, i] % 100 > highestKozInHand)
			{
				highestKozInHand = ZClass.PlayerCards[playerTurnIndex, i] % 100;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == shortestNonKupaSuit)
			{
				if (ZClass.PlayerCards[playerTurnIndex, i] % 100 < lowestOfNonKupaSuit)
				{
					lowestOfNonKupaSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == shortestSuit)
			{
				if (ZClass.PlayerCards[playerTurnIndex, i] % 100 > highestOfShortestSuit)
				{
					highestOfShortestSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
				if (ZClass.PlayerCards[playerTurnIndex, i] % 100 < lowestOfShortestSuit)
				{
					lowestOfShortestSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == longestSuit)
			{
				if (ZClass.PlayerCards[playerTurnIndex, i] % 100 > highestOfLongestSuit)
				{
					highestOfLongestSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] != 0)
			{
				if (ZClass.PlayerCards[playerTurnIndex, i] % 100 < lowestInSuit[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1])
				{
					lowestInSuit[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
				if (ZClass.PlayerCards[playerTurnIndex, i] % 100 > highestInSuit[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1])
				{
					highestInSuit[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
			}

			if (ZClass.PlayerCards[ playerTurnIndex, i] % 100 < lowestCard && ZClass.PlayerCards[playerTurnIndex, i] != 0)
			{
				lowestCard = ZClass.PlayerCards[playerTurnIndex, i] % 100;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 < lowestNonKupaCard && ZClass.PlayerCards[playerTurnIndex, i] != 0 && ZClass.PlayerCards[playerTurnIndex, i] / 100 != 3)
			{
				lowestNonKupaCard = ZClass.PlayerCards[playerTurnIndex, i] % 100;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 > highestCard && ZClass.PlayerCards[playerTurnIndex, i] != 0)
			{
				highestCard = ZClass.PlayerCards[playerTurnIndex, i] % 100;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] != 0 && ZClass.PlayerCards[playerTurnIndex, i] / 100 == handWinnerSuit)
			{
				if (highestOfHandSuit < ZClass.PlayerCards[playerTurnIndex, i] % 100)
				{
					highestOfHandSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
				if (lowestOfHandSuit > ZClass.PlayerCards[playerTurnIndex, i] % 100)
				{
					lowestOfHandSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
				}
			}
			
			if (ZClass.PlayerCards[playerTurnIndex, i] != 0 && ZClass.PlayerCards[playerTurnIndex, i] % 100 < ZClass.OrtadakiHighestSuitCard && ZClass.PlayerCards[playerTurnIndex, i]/100 == handWinnerSuit)
            {
				if(highestUnderTable < ZClass.PlayerCards[playerTurnIndex, i] % 100)
                {
					highestUnderTable = ZClass.PlayerCards[playerTurnIndex, i] % 100;
                }
            }
			if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == 3)
			{
				haveKupa = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] == 313)
			{
				haveKupaKing = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] == 314)
			{
				haveKupaAs = true;
			}
			// Empty slots (0) are skipped, as their rank 0 would count as a low card.
			if (ZClass.PlayerCards[playerTurnIndex, i] != 0 && ZClass.PlayerCards[playerTurnIndex, i] % 100 < 11)
			{
				haveBeneath11 = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] != 0 && ZClass.PlayerCards[playerTurnIndex, i] % 100 < 8)
			{
				haveBeneath8 = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] != 0 && ZClass.PlayerCards[playerTurnIndex, i] % 100 < 12)
			{
				haveBeneath12 = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 13)
			{
				havePapaz = true;
				havePapazForGrand[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 12)
			{
				haveKız = true;
				haveKızForGrand[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 11)
			{
				haveVale = true;
				haveValeForGrand[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 14 && ZClass.PlayerCards[playerTurnIndex, i] / 100 == ZClass.koz)
			{
				haveKozAs = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 13 && ZClass.PlayerCards[playerTurnIndex, i] / 100 == ZClass.koz)
			{
				haveKozPapaz = true;
			}
			// canPlayAs and canPlayPapaz are true when the hand holds rank 14 or rank 13 in any
			// suit not yet flagged in basıldı.
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 14 && !basıldı[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1])
			{
				canPlayAs = true;
			}
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 13 && !basıldı[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1])
			{
				canPlayPapaz = true;
			}
			// haveHandSuitAs and haveHandSuitPapaz are only ever set at the led suit's index.
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 14 && ZClass.PlayerCards[playerTurnIndex, i] / 100 == ZClass.cardsArray[ZClass.handWinner-1]/100)
            {
				haveHandSuitAs[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = true;
            }
			if (ZClass.PlayerCards[playerTurnIndex, i] % 100 == 13 && ZClass.PlayerCards[playerTurnIndex, i] / 100 == ZClass.cardsArray[ZClass.handWinner-1]/100)
            {
				haveHandSuitPapaz[ZClass.PlayerCards[playerTurnIndex, i] / 100 - 1] = true;
            }
		}

		// oyun 0..3 are the koz games. With usteCikma 1, CheckCard accepts any card of the led
		// suit from a follower. Otherwise it requires beating the table when possible.
		if (ZClass.oyun <= 3)
		{
			if (ZClass.usteCikma == 1)
			{
				// Leading. When every suit is flagged, the seat offers its koz rank 14, then its
				// koz rank 13 once the koz rank 14 has been played, and otherwise its shortest
				// non-koz suit. If not every suit is flagged, it prefers a rank 14 in an unflagged
				// suit, then rank 13 when conditions on played rank 14 cards hold, then the
				// shortest non-koz suit. CheckCard can still refuse a koz lead before koz has been
				// played, and then the emergency loop decides.
				if (ZClass.playerCounter == 0)
				{
					for(int i = 0; i < 13; i++)
					{			
						tempCard = ZClass.PlayerCards[playerTurnIndex, i];

						if (tempCard != 0)
						{
							cardSuit = tempCard / 100;
							cardNumber = tempCard % 100;

							if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
							{
								if (haveKozAs)
								{
									if (cardNumber == 14 && cardSuit == ZClass.koz)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (haveKozPapaz && AsCikti[ZClass.koz - 1])
								{
									if (cardNumber == 13 && cardSuit == ZClass.koz)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardSuit == shortestNonKozSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (canPlayAs)
								{
									if (!basıldı[cardSuit - 1])
									{
										if (cardNumber == 14)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
								}
								else if (canPlayPapaz && AsCikti[cardSuit - 1])
								{
									if (!basıldı[cardSuit - 1])
									{
										if (cardNumber == 13)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
								}
								else if (cardSuit == shortestNonKozSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
					}

					// runEmergencyLoop offers every card in slot order, so the first card
					// CheckCard accepts is played.
					if (!played)
					{
						runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
					}
				}
				else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
				{
					// Following while holding the led suit. On a koz lead it tries its koz rank
					// 14, then its koz rank 13 once the koz rank 14 is out and no rank 14 is on
					// the table. On another lead in an unflagged suit it tries rank 14, then rank
					// 13 under similar conditions, then any card above the table's highest.
					// Without the led suit, it offers its lowest-ranked cards.
					for(int i = 0; i < 13; i++)
					{			
						tempCard = ZClass.PlayerCards[playerTurnIndex, i];
						if (tempCard != 0)
						{
							cardSuit = tempCard / 100;
							cardNumber = tempCard % 100;

							if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
							{
								if (ZClass.cardsArray[ZClass.handWinner-1]/100 == ZClass.koz)
								{
									if (haveKozAs)
									{
										if (cardNumber == 14 && cardSuit == ZClass.koz)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (haveKozPapaz && AsCikti[ZClass.koz - 1] && ortadakiHighestSuitCard!=14 && cardNumber == 13 && cardSuit == ZClass.koz)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (!basıldı[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
								{
									if (haveHandSuitAs[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
                                    {
										if (cardNumber == 14)
                                        {
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (haveHandSuitPapaz[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] && AsCikti[cardSuit - 1] && ortadakiHighestSuitCard!=14)
                                    {
										if (cardNumber == 13)
                                        {
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber > ortadakiHighestSuitCard)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
							}
							else if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
					if (!played)
					{
						runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
					}
				}
				else
				{
					// The remaining positions. On a non-koz lead in an unflagged suit it offers
					// cards above the table's highest. Without the led suit it offers its
					// lowest-ranked cards. Everything else goes to the emergency loop.
					for(int i = 0; i < 13; i++)
					{			
						tempCard = ZClass.PlayerCards[playerTurnIndex, i];

						if (tempCard != 0)
						{
							cardSuit = tempCard / 100;
							cardNumber = tempCard % 100;

							if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
							{
								if (ZClass.cardsArray[ZClass.handWinner-1]/100 != ZClass.koz)
                                {
									if (!basıldı[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber > ortadakiHighestSuitCard)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
                                }
							}
							else if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
					if (!played)
					{
						runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
					}
				}
			}
			else if (ZClass.playerCounter == 0)
			{
				// usteCikma not 1, leading, with a fresh Random.value drawn for each slot. Below
				// 0.65, in a suit led at most 3 times, it offers rank 14, then rank 13 if that
				// suit's rank 14 is gone, then the longest suit below 0.1 or the shortest below
				// 0.2. In a suit led more often, it offers the longest suit below 0.25 and the
				// shortest otherwise. From 0.65 to 0.8 it offers the longest suit, and above that
				// the shortest.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						float rand = UnityEngine.Random.value;

						if (rand < 0.65f)
						{
							if (ElCount[cardSuit - 1] <= 3)
							{
								if (cardNumber == 14)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
								else if (cardNumber == 13 && AsCikti[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
								else if (rand < 0.1f)
								{
									if (cardSuit == longestSuit)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (rand < 0.2f)
								{
									if (cardSuit == shortestSuit)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
							}
							else if (rand < 0.25f)
							{
								if (cardSuit == longestSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (cardSuit == shortestSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}

						}
						else if (rand < 0.8f)
						{
							if (cardSuit == longestSuit)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else
						{
							if (cardSuit == shortestSuit)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
			{
				// Following, with a fresh draw per slot; a draw of 0.95 or more skips the slot. A
				// seat void in a non-koz led suit goes straight to the emergency loop and stops
				// scanning. Otherwise, in suits led at most 3 times, it offers the led suit's rank
				// 14. Failing that, it offers the led suit's rank 13 once that suit's rank 14 is
				// out and none is in this trick. Both need a non-koz lead.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						float rand = UnityEngine.Random.value;

						if (rand < 0.95f)
						{

							if (ZClass.playerSuitCount[playerTurnIndex, handWinnerSuit - 1] <= 0 && handWinnerSuit != ZClass.koz)
							{
								runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
								break;
							}
							else
							{
								if (ElCount[cardSuit - 1] <= 3)
								{
									if (cardNumber == 14 && cardSuit == handWinnerSuit && cardSuit!=ZClass.koz)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
									else if (cardNumber == 13 && AsCikti[cardSuit - 1] && !ortadaAsVar && cardSuit != ZClass.koz && cardSuit == handWinnerSuit)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Any other playerCounter value leaves the choice to the emergency loop.
				runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
			}
		}
		else if (ZClass.oyun == 4)
		{
			// oyun 4, leading. When every suit is flagged it offers its lowest-ranked cards.
			// Otherwise, if it holds a rank below 8, it offers the lowest card of each unflagged
			// suit when that card is below 5 or equals the hand's lowest rank. Without such low
			// cards, it offers its lowest-ranked cards.
			if (ZClass.playerCounter == 0)
			{
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
						{
							if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else
						{
							if (haveBeneath8)
							{
								if (!basıldı[cardSuit - 1])
								{
									if (cardNumber == lowestInSuit[cardSuit - 1])
									{
										if (cardNumber < 5)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
										else if (cardNumber == lowestCard)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
								}
							}
							else if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
			{
				// Following in oyun 4 while holding the led suit: it plays the highest card that
				// stays under the table's top. If it has none, it hands over to the emergency loop
				// and stops. When void, it offers the top card of its longest suit, then the top
				// card of its shortest suit.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (highestUnderTable != 0)
							{
								if (cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
								break;
							}
						}
						else if (cardNumber == highestOfLongestSuit && cardSuit == longestSuit)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
						else if (cardNumber == highestOfShortestSuit && cardSuit == shortestSuit)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Same as above, except that with no card under the table's top it offers its
				// highest card of the led suit.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (highestUnderTable != 0)
							{
								if (cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber == highestOfLedSuit)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == highestOfLongestSuit && cardSuit == longestSuit)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
						else if (cardNumber == highestOfShortestSuit && cardSuit == shortestSuit)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
		}
		else if (ZClass.oyun == 5)
		{
			// oyun 5, leading. Once every suit is flagged, it leads its lowest non-3 rank, or its
			// lowest rank if only suit 3 is left. Otherwise, in unflagged suits led fewer than
			// twice, it offers the highest card of its shortest non-3 suit. In unflagged suits led
			// more often, it offers its lowest non-3 rank.
			if (ZClass.playerCounter == 0)
			{
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
						{
							if (nonKupaCount > 0)
							{
								if (cardSuit != 3 && cardNumber == lowestNonKupaCard)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else
						{
							if (!basıldı[cardSuit - 1])
							{
								if (ElCount[cardSuit - 1] < 2)
								{
									if (nonKupaCount > 0)
									{
										if (cardNumber == highestInSuit[cardSuit - 1] && cardSuit == shortestNonKupaSuit)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == lowestCard)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else
								{
									if (nonKupaCount > 0)
									{
										if (cardSuit != 3 && cardNumber == lowestNonKupaCard)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == lowestCard)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
			{
				// Following in oyun 5 while holding the led suit. On a suit 3 lead, or once every
				// suit is flagged, it plays under the table's top when it can and otherwise its
				// lowest card of the suit. In an unflagged suit led fewer than twice, it offers
				// its highest card of the suit. Void, it discards its highest suit 3 card, or its
				// highest rank when it has no suit 3 card.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ZClass.cardsArray[ZClass.handWinner - 1] / 100 == 3)
							{
								if (highestUnderTable != 0)
								{
									if (cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber == lowestInSuit[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
							{
								if (highestUnderTable != 0)
								{
									if (cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber == lowestInSuit[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (!basıldı[cardSuit - 1])
								{
									if (ElCount[cardSuit - 1] < 2)
									{
										if (cardNumber == highestInSuit[cardSuit - 1])
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else
									{
										if (highestUnderTable != 0)
										{
											if (cardNumber == highestUnderTable)
											{
												i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
											}
										}
										else if (cardNumber == lowestInSuit[cardSuit - 1])
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
								}
							}
						}
						else if (haveKupa)
						{
							if (cardSuit == 3 && cardNumber == highestInSuit[cardSuit - 1])
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else
						{
							if (cardNumber == highestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Remaining positions. While holding the led suit: if a suit 3 card is already in
				// the trick, it plays under the top when possible and otherwise its highest card
				// of the suit; with no suit 3 card in the trick, it offers its highest card of
				// each suit. Void, it discards as above.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ortadaKupaVar)
							{
								if (highestUnderTable != 0)
								{
									if (cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber == highestInSuit[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber == highestInSuit[cardSuit - 1])
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (haveKupa)
						{
							if (cardSuit == 3 && cardNumber == highestInSuit[cardSuit - 1])
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else
						{
							if (cardNumber == highestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
		}
		else if (ZClass.oyun == 6)
		{
			// oyun 6, leading. When every suit is flagged, it offers its lowest rank, or a rank
			// above 12 when all its cards are 12 or higher. Otherwise it prefers the lowest card
			// of its shortest suit, when that suit is unflagged, led fewer than twice and holds a
			// rank below 12. Next come ranks below 12 in unflagged suits led fewer than twice, and
			// later its lowest rank or anything but 12.
			if (ZClass.playerCounter == 0)
			{
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
						{
							if (haveBeneath12)
							{
								if (cardNumber == lowestCard)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber > 12)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (!basıldı[shortestSuit - 1] && lowestOfShortestSuit < 12 && ElCount[shortestSuit - 1] < 2)
						{
							if (cardNumber == lowestOfShortestSuit)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (!basıldı[cardSuit - 1])
						{
							if (ElCount[cardSuit - 1] < 2)
							{
								if (haveBeneath12)
								{
									if (cardNumber < 12)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber > 12)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (haveBeneath12)
								{
									if (cardNumber == lowestCard)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber != 12)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
					}
				}
				if (!played)
				{
					// Second pass: any card except rank 12, tried before the emergency loop, which
					// may still play a 12.
					for (int i = 0; i < 13; i++)
					{
						tempCard = ZClass.PlayerCards[playerTurnIndex, i];

						if (tempCard != 0)
						{
							cardSuit = tempCard / 100;
							cardNumber = tempCard % 100;
							if (cardNumber != 12)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
			{
				// Following in oyun 6 while holding the led suit. When the table's top is above
				// 12, it drops its rank 12 of the led suit if it holds one, and otherwise its
				// highest card under the top. Otherwise it plays under the top when possible, or
				// its lowest card of the led suit; in an unflagged suit led fewer than twice it
				// may offer any non-12 card. Void, it discards a rank 12 first, then its highest
				// rank.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ortadakiHighestSuitCard > 12)
							{
								if (haveKızForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
								{
									if (cardNumber == 12)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (ElCount[cardSuit - 1] < 2)
								{
									if (basıldı[cardSuit - 1])
									{
										if (highestUnderTable != 0)
										{
											if (cardNumber == highestUnderTable)
											{
												i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
											}
										}
										else if (cardNumber == lowestOfHandSuit)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else
									{
										if (cardNumber != 12)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
								}
								else
								{
									if (highestUnderTable != 0)
									{
										if (cardNumber == highestUnderTable)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == lowestOfHandSuit)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
							}
						}
						else if (haveKız)
						{
							if (cardNumber == 12)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == highestCard)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Remaining positions. With a rank 12 already in the trick, it drops its led-suit
				// 12 under a higher top, or plays under the top, or plays its highest of the led
				// suit. With none in the trick, it plays its highest card per suit unless that
				// card is a 12, in which case it plays ranks below 12.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ortadaKızVar)
							{
								if (ortadakiHighestSuitCard > 12)
								{
									if (haveKızForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 12)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestUnderTable != 0)
								{
									if (cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber == highestOfHandSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (ortadakiHighestSuitCard > 12)
								{
									if (haveKızForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 12)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == highestOfHandSuit)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestInSuit[cardSuit - 1] != 12)
								{
									if (cardNumber == highestInSuit[cardSuit - 1])
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber < 12)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
						else if (haveKız)
						{
							if (cardNumber == 12)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == highestCard)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
		}
		else if (ZClass.oyun == 7)
		{
			// oyun 7, leading, while avoiding ranks 11 and 13. When every suit is flagged, it
			// offers its lowest rank while it holds anything below 11. Otherwise it offers rank
			// 12, or a rank 14 of a suit whose rank 13 is out, once rank 11 cards are out. Among
			// unflagged suits, it offers the lowest card of the shortest suit when that card is
			// below 11 and the suit was led fewer than twice, then ranks below 11, then its lowest
			// rank.
			if (ZClass.playerCounter == 0)
			{
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
						{
							if (haveBeneath11)
							{
								if (cardNumber == lowestCard)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (valeÇıktı[0] && valeÇıktı[1] && valeÇıktı[2] && valeÇıktı[3])
							{
								if (haveKız)
								{
									if (cardNumber == 12)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (papazÇıktı[cardSuit - 1] && cardNumber == 14)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (valeÇıktı[cardSuit - 1])
							{
								if (haveKız)
								{
									if (cardNumber == 12)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (papazÇıktı[cardSuit - 1] && cardNumber == 14)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
						else if (!basıldı[shortestSuit - 1] && lowestOfShortestSuit < 11 && ElCount[shortestSuit - 1] < 2)
						{
							if (cardNumber == lowestOfShortestSuit)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (!basıldı[cardSuit - 1])
						{
							if (ElCount[cardSuit - 1] < 2)
							{
								if (cardNumber < 11)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}

							}
							else
							{
								if (cardNumber == lowestCard)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
					}
				}
				if (!played)
				{
					// Second pass: anything except ranks 11 and 13.
					for (int i = 0; i < 13; i++)
					{
						tempCard = ZClass.PlayerCards[playerTurnIndex, i];

						if (tempCard != 0)
						{
							cardSuit = tempCard / 100;
							cardNumber = tempCard % 100;
							if (cardNumber != 13 && cardNumber != 11)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
			{
				// Following in oyun 7 while holding the led suit. When a rank 14 tops the trick,
				// it drops its rank 13, then rank 11, then the highest card under the top. When
				// the top is 12 or 13, it drops rank 11 or goes under the top. Otherwise it goes
				// under the top, or plays its lowest of the led suit or any card but 11 and 13.
				// Void, it discards rank 13, then 11, then its highest rank.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ortadakiHighestSuitCard == 14)
							{
								if (havePapazForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
								{
									if (cardNumber == 13)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (haveValeForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
								{
									if (cardNumber == 11)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (ortadakiHighestSuitCard > 11)
							{
								if (haveValeForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
								{
									if (cardNumber == 11)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (ElCount[cardSuit - 1] < 2)
								{
									if (basıldı[cardSuit - 1])
									{
										if (highestUnderTable != 0)
										{
											if (cardNumber == highestUnderTable)
											{
												i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
											}
										}
										else if (cardNumber == lowestOfHandSuit)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else
									{
										if (highestUnderTable != 0)
										{
											if (cardNumber == highestUnderTable)
											{
												i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
											}
										}
										else if (cardNumber != 11 && cardNumber != 13)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
								}
								else
								{
									if (highestUnderTable != 0)
									{
										if (cardNumber == highestUnderTable)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == lowestOfHandSuit)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
							}
						}
						else if (havePapaz)
						{
							if (cardNumber == 13)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (haveVale)
						{
							if (cardNumber == 11)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == highestCard)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Remaining positions. The same drops apply whether or not a rank 11 or 13 is
				// already in the trick. The difference is when the top is 11 or lower and no 11 or
				// 13 is on the table: then it plays its highest card per suit, unless that card is
				// an 11 or 13.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ortadaPapazVar || ortadaValeVar)
                            {
								if (ortadakiHighestSuitCard == 14)
                                {
									if (havePapazForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 13)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (haveValeForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 11)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (ortadakiHighestSuitCard > 11)
                                {
									if (haveValeForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 11)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestUnderTable != 0)
								{
									if (cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber == highestOfHandSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
                            else
                            {
								if (ortadakiHighestSuitCard == 14)
								{
									if (havePapazForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 13)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (haveValeForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 11)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (ortadakiHighestSuitCard > 11)
								{
									if (haveValeForGrand[ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1])
									{
										if (cardNumber == 11)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestInSuit[cardSuit - 1] != 11 && highestInSuit[cardSuit - 1] != 13)
								{
									if (cardNumber == highestInSuit[cardSuit - 1])
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber != 11 && cardNumber != 13)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
						else if (havePapaz)
						{
							if (cardNumber == 13)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (haveVale)
						{
							if (cardNumber == 11)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == highestCard)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
		}
		else if (ZClass.oyun == 8)
		{
			// oyun 8, leading. While more than randomHands tricks remain, it leads its highest
			// rank, and after that its lowest. Example: with randomHands 3, the first ten tricks
			// (handsLeft 13 down to 4) take the high branch.
			if (ZClass.playerCounter == 0)
			{
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (handsLeft > randomHands)
						{
							if (cardNumber == highestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == lowestCard)
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Following in oyun 8. Early in the deal it offers the highest card of each suit,
				// and CheckCard limits that to the led suit when the seat holds it. Near the end
				// it plays under the table's top when possible, else its lowest of the led suit
				// unless playerCounter is 3, and when void its highest rank.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (handsLeft <= randomHands)
						{
							if ((ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0))
							{
								if (highestUnderTable != 0)
								{
									if (cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (ZClass.playerCounter != 3 && cardNumber == lowestInSuit[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber == highestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (cardNumber == highestInSuit[cardSuit - 1])
						{
							i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
		}
		else if (ZClass.oyun == 9)
		{
			// oyun 9, leading, while keeping 313 in hand. With 313, it leads its shortest non-3
			// suit, or any suit 3 card except rank 13 when nothing else is left. Once every suit
			// is flagged, a holder of 314 leads low outside suit 3, a holder of other suit 3 cards
			// leads them, and any other seat leads its lowest rank. Otherwise it offers high cards
			// in unflagged suits led fewer than twice and low cards elsewhere.
			if (ZClass.playerCounter == 0)
			{
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (haveKupaKing)
						{
							if (nonKupaCount <= 0)
							{
								if (cardNumber != 13)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardSuit == shortestNonKupaSuit)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (basıldı[0] && basıldı[1] && basıldı[2] && basıldı[3])
						{
							if (haveKupaAs)
							{
								if (nonKupaCount <= 0)
								{
									if (cardNumber == lowestCard)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardSuit == shortestNonKupaSuit && cardNumber == lowestOfNonKupaSuit)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}

							}
							else if (haveKupa)
							{
								if (cardSuit == 3)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (ElCount[cardSuit - 1] < 2)
						{
							if (!basıldı[cardSuit - 1])
							{
								if (cardNumber == highestInSuit[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (!basıldı[cardSuit - 1])
						{
							if (cardNumber == lowestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					// Second pass: any card except 313.
					for (int i = 0; i < 13; i++)
					{
						tempCard = ZClass.PlayerCards[playerTurnIndex, i];

						if (tempCard != 0)
						{
							cardSuit = tempCard / 100;
							cardNumber = tempCard % 100;
							if (tempCard != 313)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else if (ZClass.playerCounter == 1 || ZClass.playerCounter == 2)
			{
				// Following in oyun 9. On a non-3 lead, it plays its highest card of the suit in
				// an unflagged suit led fewer than twice, and otherwise its highest card under the
				// top. On a suit 3 lead it offers any card below 13, and CheckCard takes the first
				// legal one in slot order. Void, it plays its highest rank on a suit 3 lead;
				// otherwise it discards 313, then its highest suit 3 card.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ZClass.cardsArray[ZClass.handWinner - 1] / 100 != 3)
							{
								if (ElCount[cardSuit - 1] < 2)
								{
									if (!basıldı[cardSuit - 1])
									{
										if (cardNumber == highestInSuit[cardSuit - 1])
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (highestUnderTable != 0 && cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (cardNumber < 13)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (ZClass.cardsArray[ZClass.handWinner - 1] / 100 == 3)
						{
							if (cardNumber == highestCard)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (haveKupaKing)
						{
							if (cardSuit == 3 && cardNumber == 13)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);

							}
						}
						else if (haveKupa)
						{
							if (cardSuit == 3 && cardNumber == highestInSuit[cardSuit - 1])
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
			else
			{
				// Remaining positions, on a non-3 lead. A 313 holder drops it once 314 is in the
				// trick. A 314 holder plays it unless 313 is already there, in which case it plays
				// a card below 14. Other seats play their highest per suit. On a suit 3 lead with
				// 313 on the table, it goes under the top; otherwise it plays its highest rank.
				// Void, it makes the same discards as above.
				for(int i = 0; i < 13; i++)
				{			
					tempCard = ZClass.PlayerCards[playerTurnIndex, i];

					if (tempCard != 0)
					{
						cardSuit = tempCard / 100;
						cardNumber = tempCard % 100;

						if (ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1] > 0)
						{
							if (ZClass.cardsArray[ZClass.handWinner - 1] / 100 != 3)
							{
								if (haveKupaKing)
								{
									if (ortadaKupaAsVar)
									{
										if (cardSuit == 3 && cardNumber == 13)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == highestInSuit[cardSuit - 1])
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (haveKupaAs)
								{
									if (ortadaKupaKingVar)
									{
										if (cardNumber < 14)
										{
											i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
										}
									}
									else if (cardNumber == 14)
									{
										i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
									}
								}
								else if (cardNumber == highestInSuit[cardSuit - 1])
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else if (ortadaKupaKingVar)
							{
								if (highestUnderTable != 0 && cardNumber == highestUnderTable)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
							else
							{
								if (cardNumber == highestCard)
								{
									i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
								}
							}
						}
						else if (haveKupaKing)
						{
							if (cardSuit == 3 && cardNumber == 13)
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}
						else if (haveKupa)
						{
							if (cardSuit == 3 && cardNumber == highestInSuit[cardSuit - 1])
							{
								i = CheckCard(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, i, nonKupaCount);
							}
						}

					}
				}
				if (!played)
				{
					runEmergencyLoop(cardSuit, cardNumber, nonKozCount, highestKozInHand, tempCard, handWinnerSuit, playerTurnIndex, nonKupaCount);
				}
			}
		}

		// ready is set even when no card was accepted. played must be cleared so the next call's
		// loops start from false.
		ZClass.ready = true;
		played = false;
	}
	/// <summary>
	/// Offers every non-empty slot to CheckCard in order, so the first legal card is played. The
	/// cardSuit, cardNumber and tempCard parameters are overwritten before use. Only the counts,
	/// the highest koz rank, the led suit and the seat carry over from the caller.
	/// </summary>
	private void runEmergencyLoop(int cardSuit, int cardNumber, int noneSuitCount, int myHighestKozCard, int tempCard, int handWinnerSuit, int playerTurnIndex, int noneKupaCount)
    {
		for(int i = 0; i < 13; i++)
		{			
			tempCard = ZClass.PlayerCards[playerTurnIndex, i];

			if (tempCard != 0)
			{
				cardSuit = tempCard / 100;
				cardNumber = tempCard % 100;
				
				i = CheckCard(cardSuit, cardNumber, noneSuitCount, myHighestKozCard, tempCard, handWinnerSuit, playerTurnIndex, i, noneKupaCount);
			}
		}
	}

	/// <summary>
	/// Decides whether tempCard, in slot x of the seat's row, may be played now, and plays it
	/// through ThrowCard if so. It returns 14 after a play, which ends the caller's for loop, and
	/// returns x unchanged otherwise so the scan resumes at the next slot. noneSuitCount receives
	/// nonKozCount and myHighestKozCard receives highestKozInHand. The seat leads when
	/// ZClass.handWinner equals playTurnIndex + 1.
	/// </summary>
	private int CheckCard(int cardSuit, int cardNumber, int noneSuitCount, int myHighestKozCard, int tempCard, int handWinnerSuit, int playerTurnIndex, int x, int noneKupaCount)
	{
		if (ZClass.oyun <= 3)
		{
			if (ZClass.handWinner == playerTurnIndex + 1)
			{
				// A leader may open koz only after koz has been played this deal, or when it holds
				// nothing else.
				if (cardSuit == ZClass.koz)
				{
					if (ZClass.kozCikti || noneSuitCount == 0)
					{
						ThrowCard(tempCard, playerTurnIndex, x);
						x = 14;
					}
				}
				else
				{
					ThrowCard(tempCard, playerTurnIndex, x);
					x = 14;
				}
			}
			else
			{
				// Computed only on the follower path, where a led card exists. On the leader path
				// cardsArray is all zeros, and suit index -1 would throw.
				int playerOfHandSuitCount = ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1];
				int myHighestOfHandSuit = 0;

				for (int i = 0; i < 13; i++)
				{
					if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == handWinnerSuit && ZClass.PlayerCards[playerTurnIndex, i] % 100 > myHighestOfHandSuit)
					{
						myHighestOfHandSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
					}
				}

				// A koz card on a non-koz lead is allowed only when the seat is void in the led
				// suit. It is then accepted if the trick has no koz yet, if it beats the highest
				// koz, or if the seat's best koz cannot beat it. Example: highestKozCard is 10 and
				// the seat holds koz 7 and 12. 12 is accepted and 7 refused, because the seat
				// could overtrump.
				if (cardSuit == ZClass.koz)
				{
					if (handWinnerSuit != ZClass.koz)
					{
						if (playerOfHandSuitCount == 0)
						{
							if (!ZClass.kozVar)
							{
								ThrowCard(tempCard, playerTurnIndex, x);
								x = 14;
							}
							else if (cardNumber > ZClass.highestKozCard)
							{
								ThrowCard(tempCard, playerTurnIndex, x);
								x = 14;
							}
							else if (myHighestKozCard < ZClass.highestKozCard)
							{
								ThrowCard(tempCard, playerTurnIndex, x);
								x = 14;
							}
						}
					}
					else if (handWinnerSuit == ZClass.koz)
					{
						// On a koz lead the card must beat the highest koz on the table, unless
						// the seat's best koz cannot.
						if (cardNumber > ZClass.highestKozCard)
						{
							ThrowCard(tempCard, playerTurnIndex, x);
							x = 14;
						}
						else if (myHighestKozCard < ZClass.highestKozCard)
						{
							ThrowCard(tempCard, playerTurnIndex, x);
							x = 14;
						}
					}
				}
				else if (cardSuit != ZClass.koz)
				{
					// With usteCikma 1, any card of the led suit is accepted. A card of another
					// suit is accepted only when the seat holds neither the led suit nor koz.
					if (ZClass.usteCikma == 1)
					{
						if (cardSuit == handWinnerSuit)
						{
							ThrowCard(tempCard, playerTurnIndex, x);
							x = 14;
						}
						else if (playerOfHandSuitCount == 0 && ZClass.playerSuitCount[playerTurnIndex, ZClass.koz - 1] == 0)
						{
							ThrowCard(tempCard, playerTurnIndex, x);
							x = 14;
						}
					}
					else
					{
						// Otherwise a card of the led suit must beat
						// ZClass.OrtadakiHighestSuitCard, unless the trick already holds koz or
						// the seat's best of the led suit is below the top. Example: with a top of
						// 10 and 4 and 12 of the led suit in hand, 12 is accepted and 4 refused.
						if (cardSuit == handWinnerSuit)
						{
							if (ZClass.kozVar)
							{
								ThrowCard(tempCard, playerTurnIndex, x);
								x = 14;
							}
							else if (myHighestOfHandSuit < ZClass.OrtadakiHighestSuitCard)
							{
								ThrowCard(tempCard, playerTurnIndex, x);
								x = 14;
							}
							else if (cardNumber > ZClass.OrtadakiHighestSuitCard)
							{
								ThrowCard(tempCard, playerTurnIndex, x);
								x = 14;
							}
						}
						else if (playerOfHandSuitCount == 0 && ZClass.playerSuitCount[playerTurnIndex, ZClass.koz - 1] == 0)
						{
							ThrowCard(tempCard, playerTurnIndex, x);
							x = 14;
						}
					}
				}
			}
		}
		else if((ZClass.oyun == 5 || ZClass.oyun == 9))
		{
			// In oyun 5 and 9, suit 3 is treated like koz for leading. It may be led only after a
			// suit 3 card has been played, or when the seat holds nothing else.
			if (ZClass.handWinner == playerTurnIndex + 1)
			{
				if (cardSuit == 3)
				{
					if (ZClass.kupaCikti || noneKupaCount == 0)
					{
						ThrowCard(tempCard, playerTurnIndex, x);
						x = 14;
					}
				}
				else
				{
					ThrowCard(tempCard, playerTurnIndex, x);
					x = 14;
				}			
			}
			else
			{
				int playerOfHandSuitCount = ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1];
				int myHighestOfHandSuit = 0;

				for(int i = 0; i < 13; i++)
				{
					if (ZClass.PlayerCards[playerTurnIndex, i] / 100 == handWinnerSuit && ZClass.PlayerCards[playerTurnIndex, i] % 100 > myHighestOfHandSuit)
					{
						myHighestOfHandSuit = ZClass.PlayerCards[playerTurnIndex, i] % 100;
					}
				}

				// A follower may play suit 3 on a suit 3 lead, or when void in the led suit. A
				// non-3 card needs to be of the led suit, or the hand must hold neither the led
				// suit nor suit 3. So a void seat must discard suit 3 first.
				if (cardSuit == 3)
				{
					if (handWinnerSuit != 3)
					{
						if (playerOfHandSuitCount == 0)
						{
							ThrowCard(tempCard, playerTurnIndex, x);
							x = 14;
						}
					}
					else if (handWinnerSuit == 3)
					{
						ThrowCard(tempCard, playerTurnIndex, x);
						x = 14;
					}
				}
				else if (cardSuit != 3)
				{
					if (cardSuit == handWinnerSuit)
					{
						ThrowCard(tempCard, playerTurnIndex, x);
						x = 14;
					}
					else if (playerOfHandSuitCount == 0 && ZClass.playerSuitCount[playerTurnIndex, 2] == 0)
					{
						ThrowCard(tempCard, playerTurnIndex, x);
						x = 14;
					}
				}
			}
		}
		else
		{
			// Other oyun values: the leader may play anything, and a follower must follow suit
			// when it can.
			if (ZClass.handWinner == playerTurnIndex + 1)
			{
				ThrowCard(tempCard, playerTurnIndex, x);
				x = 14;
			}
			else 
			{
				int playerOfHandSuitCount = ZClass.playerSuitCount[playerTurnIndex, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1];
				if (cardSuit == handWinnerSuit)
				{
					ThrowCard(tempCard, playerTurnIndex, x);
					x = 14;
				}
				else if (playerOfHandSuitCount <= 0)
				{
					ThrowCard(tempCard, playerTurnIndex, x);
					x = 14;
				}
			}
		}

		return x;
	}
	/// <summary>
	/// Commits the choice. It marks played, publishes the code in ZClass.sCard, empties slot x, and
	/// lowers the seat's count for the card's suit.
	/// </summary>
	private void ThrowCard(int temporaryCard, int index, int x)
	{
		played = true;

		ZClass.sCard = temporaryCard;
		ZClass.PlayerCards[index, x] = 0;
		ZClass.playerSuitCount[index, temporaryCard / 100 - 1]--;
	}

	/// <summary>
	/// Judges and scores the completed trick. The scan starts from seat 1's card, whoever led. A
	/// koz card replaces any non-koz winner, a higher koz replaces a koz, a higher led-suit card
	/// replaces a led-suit winner, and any card replaces a winner that is neither. The led suit
	/// comes from prevHandWinner's card. Example with koz 4, seat 3 leading 207, and cards 105,
	/// 210, 207, 212: 210 replaces the off-suit 105, 207 loses, and 212 wins for seat 4.
	/// </summary>
	private void SelectWinningPlayer()
	{
		prevHandWinner		= ZClass.handWinner;
		ZClass.handWinner	= 1;
		winningCard			= ZClass.cardsArray[0];

		int countHand6 = 0;
		int countHand7 = 0;
		int countHand5 = 0;
		bool countHand9 = false;

		// Per-trick tallies used for scoring: rank 12 cards, rank 11 or 13 cards, suit 3 cards,
		// and whether 313 is present.
		for (int i = 0; i < 4; i++)
        {
			if(ZClass.cardsArray[i]%100 == 12)
            {
				countHand6 += 1;
            }
			else if(ZClass.cardsArray[i] % 100 == 11 || ZClass.cardsArray[i] % 100 == 13)
            {
				countHand7 += 1;
            }

			if(ZClass.cardsArray[i]/100 == 3)
            {
				countHand5 += 1;
            }

			if(ZClass.cardsArray[i] == 313)
            {
				countHand9 = true;
            }
        }

		for (int i = 1; i < 4; i++)
		{
			// For oyun 4..9, koz is 5..10 after CheckForGame, so only the led-suit comparison can
			// apply.
			if (winningCard / 100 == ZClass.koz)
			{
				if (ZClass.cardsArray[i] / 100 == ZClass.koz && (winningCard % 100 < ZClass.cardsArray[i] % 100))
				{
					winningCard = ZClass.cardsArray[i];
					ZClass.handWinner = i + 1;
				}
			}
			else if (ZClass.cardsArray[i] / 100 == ZClass.koz)
			{
				winningCard = ZClass.cardsArray[i];
				ZClass.handWinner = i + 1;
			}
			else if (winningCard / 100 == ZClass.cardsArray[prevHandWinner - 1] / 100)
			{
				if (ZClass.cardsArray[i] / 100 == ZClass.cardsArray[prevHandWinner - 1] / 100 && (winningCard % 100 < ZClass.cardsArray[i] % 100))
				{
					winningCard = ZClass.cardsArray[i];
					ZClass.handWinner = i + 1;
				}
			}
			else
			{
				winningCard = ZClass.cardsArray[i];
				ZClass.handWinner = i + 1;
			}
		}

		// The winner leads next, and OnTriggerExit asks it to choose once the trick is cleared.
		ZClass.playTurn = ZClass.handWinner;

		// oyun 0..4 score one per trick. oyun 5, 6 and 7 add the counted cards, and oyun 9 adds
		// one for the trick containing 313. oyun 8 scores only while handsLeft is 2 or less, which
		// means the last two tricks, since handsLeft is 13 before the first trick and 2 before the
		// twelfth.
		if (ZClass.oyun <= 4)
		{
			ZClass.handCount[ZClass.handWinner-1] += 1;
		}
		else if (ZClass.oyun == 5)
		{
			ZClass.handCount[ZClass.handWinner-1] += countHand5;
		}
		else if (ZClass.oyun == 7)
		{
			ZClass.handCount[ZClass.handWinner-1] += countHand7;
		}
		else if (ZClass.oyun == 6)
		{
			ZClass.handCount[ZClass.handWinner-1] += countHand6;
		}
		else if (ZClass.oyun == 9)
		{
			if (countHand9)
			{
				ZClass.handCount[ZClass.handWinner-1] += 1;
			}
		}
		else if (ZClass.oyun == 8)
		{
			if(handsLeft <= 2)
            {
				ZClass.handCount[ZClass.handWinner - 1] += 1;
			}
		}

		// Only the winner's label changes.
		handText[ZClass.handWinner - 1].GetComponent<TextMesh>().text = string.Empty + ZClass.handCount[ZClass.handWinner-1];
	}

	/// <summary>
	/// Same descending bubble sort as ReverseBubbleSort, for seat 1's row. It runs each time seat 1
	/// plays, so empty slots move to the end.
	/// </summary>
	void CardSort()
	{
		int temp;
		bool swapped = true;

		while (swapped)
		{
			swapped = false;
			for (int i = 0; i < 12; i++)
			{
				if (ZClass.PlayerCards[0, i] < ZClass.PlayerCards[0, i + 1])
				{
					temp = ZClass.PlayerCards[0, i];
					ZClass.PlayerCards[0, i] = ZClass.PlayerCards[0, i + 1];
					ZClass.PlayerCards[0, i + 1] = temp;

					swapped = true;
				}
			}
		}
	}

	/// <summary>
	/// Passes seat 1's choice on. On the first frame of a touch that hits a collider, it stores the
	/// hit collider's name in ZClass.touchCard. This needs seat 1's turn and playerOneBool,
	/// gameReady and playAllowed all set. Only the first touch is read.
	/// </summary>
	void Update()
	{
		if (Input.touchCount > 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit) && Input.GetTouch(0).phase == TouchPhase.Began && ZClass.playTurn == 1 && ZClass.playerOneBool && ZClass.gameReady && playAllowed)
			{
				ZClass.touchCard = hit.collider.name;
			}
		}
	}

	/// <summary>
	/// Makes the opener's longest suit koz. The strict comparison keeps the lower-numbered suit on
	/// a tie: counts 3, 4, 4, 2 give suit 2, so oyun 1 and koz 2.
	/// </summary>
	void CheckForKoz()
	{
		int highestKozCounter = ZClass.playerSuitCount[ZClass.playTurn-1, 0];
		int kozSuit = 1;

		for (int i = 1; i < 4; i++)
		{
			if (highestKozCounter < ZClass.playerSuitCount[ZClass.playTurn-1, i])
			{
				highestKozCounter = ZClass.playerSuitCount[ZClass.playTurn-1, i];
				kozSuit = i+1;
			}
		}

		ZClass.oyun = kozSuit - 1;
		ZClass.koz	= ZClass.oyun + 1;
	}

	/// <summary>
	/// Chooses the contract for a computer chooser from hand shape. kozLeft and cezaLeft are the
	/// chooser's remaining trump and penalty selections, and cezalar holds each penalty contract's
	/// remaining uses (index oyun - 4). Rules are checked in priority order: the 313 contract, long
	/// trump (8+), low point total, few 12s, few men, 7+ trump, and the others by point total.
	/// </summary>
	void CheckForGame()
	{
		// Longest suit of the opener, with ties keeping the lower suit. It becomes the koz suit
		// whenever a koz game is chosen below.
		int highestKozCounter	= ZClass.playerSuitCount[ZClass.playTurn-1, 0];
		int kozSuit				= 1;
		int kozLeft				= 0;
		int cezaLeft			= 0;
		int point				= 0;
		int countQueens = 0;
		int countMen = 0;
		int countKupa5 = 0;
		int countKings = 0;
		int countAces = 0;
		bool countHand9 = false;


		for (int i = 1; i < 4; i++)
		{
			if (highestKozCounter < ZClass.playerSuitCount[ZClass.playTurn-1, i])
			{
				highestKozCounter = ZClass.playerSuitCount[ZClass.playTurn-1, i];
				kozSuit = i+1;
			}
		}

		// point sums the ranks of all 13 cards, each 2..14. An average rank of 4 gives 52, the
		// oyun 4 threshold. A rank 13 card counts in both countMen and countKings.
		for(int i=0; i < 13; i++)
        {
			if(ZClass.PlayerCards[ZClass.playTurn - 1, i] % 100 == 12)
            {
				countQueens++;
            }
			else if(ZClass.PlayerCards[ZClass.playTurn - 1, i] % 100 == 11 || ZClass.PlayerCards[ZClass.playTurn - 1, i] % 100 == 13)
            {
				countMen++;
            }

			if(ZClass.PlayerCards[ZClass.playTurn - 1, i] % 100 == 14)
            {
				countAces++;
            }
			else if(ZClass.PlayerCards[ZClass.playTurn - 1, i] % 100 == 13)
            {
				countKings++;
            }

			if(ZClass.PlayerCards[ZClass.playTurn - 1, i] / 100 == 3)
            {
				countKupa5++;
            }
			if(ZClass.PlayerCards[ZClass.playTurn - 1, i] == 313)
            {
				countHand9 = true;
            }
			point += ZClass.PlayerCards[ZClass.playTurn - 1, i] % 100;
		}
		// For seat 1 (playTurn 1), kozLeft and cezaLeft stay 0, so every rule that requires them
		// fails.
		if (ZClass.playTurn != 1)
		{
			kozLeft = ZClass.playerkozceza[ZClass.playTurn - 1, 0];
			cezaLeft = ZClass.playerkozceza[ZClass.playTurn - 1, 1];
		}

		// This rule takes oyun 9 when 313 is the hand's only suit 3 card. cezalar[5] is oyun 9's
		// entry.
		if (countHand9 && countKupa5 == 1 && ZClass.cezalar[5] > 0 && cezaLeft > 0)
		{
			ZClass.oyun = 9;
		}
		else if (highestKozCounter >= 8 && kozLeft > 0 )
		{
			// kozSuit - 1 gives oyun 0..3, and koz becomes kozSuit again below.
			ZClass.oyun = kozSuit - 1;
		}
		else if ( point <= 52 && ZClass.cezalar[0] > 0 && cezaLeft > 0 )
		{
			ZClass.oyun = 4;
		}
		else if ( countQueens <= 1 && countKings+countAces < 3 && ZClass.cezalar[2] > 0 && cezaLeft > 0 )
		{
			// Example: one rank 12 card and two cards of rank 13 or 14 pass this test, while three
			// such cards fail it.
			ZClass.oyun = 6;
		}
		else if ( countMen <= 1 && countAces+countQueens < 3 && ZClass.cezalar[3] > 0 && cezaLeft > 0 )
		{
			ZClass.oyun = 7;
		}
		else if ( highestKozCounter >= 7 && kozLeft > 0)
		{
			ZClass.oyun = kozSuit - 1;
		}
		else if ( point <= 92 && countKupa5 <= 2 && ZClass.cezalar[1] > 0 && cezaLeft > 0 )
		{
			ZClass.oyun = 5;
		}
		else if ( point <= 76 && ZClass.cezalar[4] > 0 && cezaLeft > 0 )
		{
			ZClass.oyun = 8;
		}
		else if ( point <= 80 && !countHand9 && ZClass.cezalar[5] > 0 && cezaLeft > 0 )
		{
			ZClass.oyun = 9;
		}
		else
		{
			bool hasNotSelected = true;
			// Random retry loop. Each draw has a 0.13 band per penalty contract and then the trump
			// option. The loop ends only when some selected option still has uses left; if kozLeft,
			// cezaLeft and cezalar are all exhausted it never exits.
			while (hasNotSelected)
			{
				float randomGame = UnityEngine.Random.value;
				// The bands are cumulative, so an exhausted option passes its share to the next
				// one that is still available. A draw of 0.05 with cezalar[0] at 0 falls through
				// to oyun 6 if cezalar[2] and cezaLeft allow it. Draws of 0.78 or more go to koz,
				// or repeat when kozLeft is 0.
				if (randomGame < 0.13f && ZClass.cezalar[0] > 0 && cezaLeft > 0)
				{
					ZClass.oyun = 4;
					hasNotSelected = false;
				}
				else if (randomGame < 0.26f && ZClass.cezalar[2] > 0 && cezaLeft > 0)
				{
					ZClass.oyun = 6;
					hasNotSelected = false;
				}
				else if (randomGame < 0.39f && ZClass.cezalar[3] > 0 && cezaLeft > 0)
				{
					ZClass.oyun = 7;
					hasNotSelected = false;
				}
				else if (randomGame < 0.52f && ZClass.cezalar[1] > 0 && cezaLeft > 0)
				{
					ZClass.oyun = 5;
					hasNotSelected = false;
				}
				else if (randomGame < 0.65f && ZClass.cezalar[4] > 0 && cezaLeft > 0)
				{
					ZClass.oyun = 8;
					hasNotSelected = false;
				}
				else if (randomGame < 0.78f && ZClass.cezalar[5] > 0 && cezaLeft > 0)
				{
					ZClass.oyun = 9;
					hasNotSelected = false;
				}
				else if (kozLeft > 0)
				{
					ZClass.oyun = kozSuit - 1;
					hasNotSelected = false;
				}
			}
		}
		
		// koz = oyun + 1 gives 5..10 for oyun 4..9, a value no card suit has, so koz tests never
		// match in those games.
		ZClass.koz = ZClass.oyun + 1;

		if (ZClass.oyun > 3)
		{
			if (ZClass.oyun == 8)
			{
				// For oyun 8 the computer hands are re-sorted in descending order, which changes
				// the slot order the choice loops scan.
				ReverseBubbleSort();
			}
			ZClass.cezalar[ZClass.oyun - 4] -= 1;
			// Seat 1's counters are not changed here. Start lowers them only when type is 0.
			if (ZClass.playTurn != 1)
			{
				ZClass.playerkozceza[(ZClass.playTurn - 1), 1] -= 1;
			}
		}
		else if (ZClass.playTurn != 1)
		{
			ZClass.playerkozceza[(ZClass.playTurn - 1), 0] -= 1;
		}
	}

	/// <summary>
	/// Called by Invoke waitInvoke seconds after the fourth card of a trick. It only raises
	/// ZClass.handOver.
	/// </summary>
	void HandOver()
	{
		ZClass.handOver = true;
	}
	/// <summary>
	/// Called by Invoke 0.4 seconds after Start. It enables touch input in Update.
	/// </summary>
	void setPlayBoolean()
	{
		playAllowed = true;
	}
}
