/*
 * Sets up each new hand: it resets the shared ZClass round state, deals all 52 cards into four
 * 13-card rows of ZClass.PlayerCards, counts suits and sorts, then picks the first player. It then
 * either shows a board for player 1 or opens the table after 1.4 seconds. The suit counts and the
 * first-player choice both depend on the deal, so Start keeps this order.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]

public class Game : MonoBehaviour {


	int NoOfPlayers = 4;
	int ubSuit = 4;
	int ubNumber = 13;
	int lb = 0;
	int x1;
	int x2;

	bool[,] Deck = new bool[4,13];

	public GameObject[] handText = new GameObject[4];

	public GameObject card;
	int type;
	public GameObject table;
	public GameObject NaturelBoard;
	public GameObject DejenereBoard;
	public GameObject pauseButton;
	public int handCount;

	public AudioClip cardFX;

	// Use this for initialization
	void Start () 
	{
		ZClass.finishedGame = false;
		ZClass.CurrentGame++;

		ZClass.playTurn = 10;
		ZClass.gameReady = false;
		ZClass.check = false;
		ZClass.elReady = false;
		ZClass.cardsLeft = 14;
		ZClass.ready = false;
		ZClass.handOver = false;

		ZClass.sCard = 0;
		ZClass.playerCounter = 0;
		ZClass.touchCard = string.Empty;
		ZClass.playerOneBool = true;
		ZClass.highestKozCard = 0;
		ZClass.OrtadakiHighestSuitCard = 0;
		ZClass.sortBool = false;
		ZClass.kupaCikti = false;
		for(int h = 0; h < 13; h++){ZClass.kupalar[h] = false;}
		for(int h = 0; h <8; h++){ZClass.erkekler[h] = false;}
		for(int i = 0; i <4; i++){
			handText[i].GetComponent<TextMesh>().text = string.Empty;
			ZClass.ElArray[i] = 0;
			ZClass.kizlar[i] = false;
		}


		// Suit counts are zeroed here because BubbleSort adds to them rather than assigning.
		for(int i = 0; i < NoOfPlayers; i++){
			for(int j = 0; j < ubSuit; j++){
				ZClass.playerSuitCount[i,j] = 0;
			}
		}
		InitializeDeck();
		DrawCards();
		BubbleSort ();

		ZClass.playTurn = 0;
		GetFirstPlayer ();

		ZClass.koz = 5;

		if (ZClass.SFX == 0)
			audio.PlayOneShot (cardFX); 

		type = ZClass.type;
		ZClass.oyun = ZClass.oyunturu;

		// oyunturu steps through 0 to 9 across hands, wrapping 9 to 0; this hand uses the value
		// read before the step.
		if (ZClass.oyunturu == 9) {
			ZClass.oyunturu = 0;
		} else {
			ZClass.oyunturu++;
		}

		// A board appears only when player 1 starts: type 1 picks DejenereBoard, otherwise oyun 0
		// to 3 picks NaturelBoard, and anything else opens the table.
		if(ZClass.playTurn == 1){
			if(type == 1){
				DejenereBoard.SetActive(true);
			} else if(ZClass.oyun <= 3){
				NaturelBoard.SetActive(true);
			} else {
				Invoke("SpawnTable", 1.4f);
			}
		}else{
			Invoke("SpawnTable", 1.4f);
		}

	}


	void InitializeDeck()
	{
		for(int i = 0; i < ubSuit; i++){
			for(int j = 0; j < ubNumber; j++){
				Deck[i,j] = false;
			}
		}
	}

	void DrawCards()
	{
		for(int Player = 0; Player < NoOfPlayers; ++Player)
		{
			for(int i = 0; i < 13; ++i)
			{
				// The loop redraws until it hits an unused slot. Exactly 52 draws fill the 52
				// slots, so it ends, though each try on the last draw succeeds only 1 time in 52.
				do
				{
					x1 = Random.Range(lb, ubSuit);
					x2 = Random.Range(lb, ubNumber);
				}while(Deck[x1,x2]);
				Deck[x1,x2] = true;

				// The stored value is (suit + 1) * 100 + (number + 2): suit 0, number 0 gives 102,
				// and suit 3, number 12 gives 414.
				ZClass.PlayerCards [Player ,i ] = ((x1 + 1) * 100 + (x2 + 2));
			}
		}



	}

	void ShowCards()
	{
		for(int Player = 0; Player < NoOfPlayers; ++Player)
		{
			Debug.Log("Player: "+(Player+1)+"\n");
			for(int i = 0; i < 13; i++)
			{
				Debug.Log("Card "+ (i+1) +": "+ ZClass.PlayerCards[Player , i] + "\n");
			}
		}
	}

	void BubbleSort()
	{
		bool swapped = true;
		int t;

		for(int d = 0; d < NoOfPlayers; d++){
			for(int c = 0; c<(13); c++){
				// card / 100 - 1 recovers the suit index, e.g. 314 gives 2.
				ZClass.playerSuitCount[d,ZClass.PlayerCards [d, c] / 100 - 1] += 1;
			}
		}

		// Row 0 is sorted descending; rows 1 to 3 are sorted ascending.
		while (swapped) {
			swapped = false;
			
			for (int c = 0; c < (12); c++) {
				if (ZClass.PlayerCards [0, c] < ZClass.PlayerCards [0, c+1]) {
					t = ZClass.PlayerCards [0,c];
					ZClass.PlayerCards [0,c] = ZClass.PlayerCards [0,c+1];
					ZClass.PlayerCards [0, c+1] = t;
					swapped = true;
				}
			}
		}
		swapped = true;
		for(int d = 1; d < NoOfPlayers; ++d){
			while (swapped) {
				swapped = false;
				
				for (int c = 0; c < (12); c++) {
					if (ZClass.PlayerCards [d, c] > ZClass.PlayerCards [d, c + 1]) {
						t = ZClass.PlayerCards [d, c];
						ZClass.PlayerCards [d,c] = ZClass.PlayerCards [d, c + 1];
						ZClass.PlayerCards [d, c + 1] = t;
						swapped = true;
					}
				}
			}
			swapped = true;
		}
		ZClass.check = true;
	}

	/// <summary>
	/// With Playerturn 0, the holder of card 102 starts. Otherwise the turn advances by one,
	/// wrapping 4 to 1, and playTurn copies it.
	/// </summary>
	void GetFirstPlayer(){
		if(ZClass.Playerturn == 0)
		{
			findStarterCard();
			ZClass.Playerturn = ZClass.playTurn;
		}
		else
		{
			ZClass.Playerturn += 1;
			if(ZClass.Playerturn > 4)
				ZClass.Playerturn = 1;
			ZClass.playTurn = ZClass.Playerturn;
		}
	}

	void findStarterCard()
	{
		for(int h = 0; h<NoOfPlayers; h++){
			for(int p = 0; p<13; p++)
			{
				if(ZClass.PlayerCards[h,p] == 102)
				{
					ZClass.playTurn = h+1;
					return;
				}
			}
		}
	}

	void SpawnTable()
	{
		table.SetActive (true);
		ZClass.elReady = true;
		pauseButton.SetActive (true);
	}



}
