/*
 * Builds the scoreboard from ZClass. Start maps the flat inspector arrays onto per-player grids
 * and then fills every text once. For each player, setAllTexts shows the name, the round signs,
 * the penalty and trump cells, and the subtotals and grand total. After the last game it hides the
 * continue object and crowns the player with the highest total. Update calls setAllTexts one more
 * time, the first frame that finishedGame is true.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class skorTablosu : MonoBehaviour {
	public GameObject gameType, game, cont, winText;
	public GameObject[] scoreTexts = new GameObject[4];
	public GameObject[] kozSignsAlt = new GameObject[8];
	public GameObject[] cezaSignsAlt = new GameObject[12];
	private GameObject[,] kozSigns = new GameObject[4,2];
	private GameObject[,] cezaSigns = new GameObject[4,3];
	public GameObject[] cezaPuanlarAlt = new GameObject[48];
	public GameObject[] kozPuanlarAlt = new GameObject[32];
	private GameObject[,,] cezaPuanlar = new GameObject[4,6,2];
	private GameObject[,] kozPuanlar = new GameObject[4,8];
	public GameObject[] cezaPuanlarToplam = new GameObject[4];
	public GameObject[] kozPuanlarToplam = new GameObject[4];
	public GameObject[] genelToplam = new GameObject[4];
	private int[] cezaSum = new int[4];
	private int[] kozSum = new int[4];
	private int[] genelSum = new int[4];
	private bool checker = true;
	/// <summary>
	/// Points per penalty count, indexed by penalty kind 0 to 5.
	/// </summary>
	private int[] scoreValue = new int[]{-50,-30,-100,-60,-180,-320};
	private int kozScoreValue = 50;
	public GameObject[] Signs = new GameObject[4];
	public GameObject[] King = new GameObject[4];
	
	void Start () {
		if(ZClass.type == 0)
			gameType.GetComponent<TextMesh>().text = "Naturel";
		else 
			gameType.GetComponent<TextMesh>().text = "Dejenere";

		// Each flat array is ordered player by player, so k equals i*2+h here. In the later loops
		// it is i*3+h, then i*8+h, then i*12+h*2+z.
		int k = 0;
		for(int i = 0; i < 4; i++){
			for(int h = 0; h  < 2; h++){
				kozSigns[i,h] = kozSignsAlt[k];
				k++;
			}
		}
		k = 0;
		for(int i = 0; i < 4; i++){
			for(int h = 0; h < 3; h++){
				cezaSigns[i,h] = cezaSignsAlt[k];
				k++;
			}
		}

		k = 0;
		for(int i = 0; i < 4; i++){
			for(int h = 0; h < 8; h++){
				kozPuanlar[i,h] = kozPuanlarAlt[k];
				k++;
			}
		}
		k = 0;
		for(int i = 0; i < 4; i++){
			for(int h = 0; h < 6; h++){
				for(int z = 0; z < 2; z++){
					// For example, player 2, kind 3, column 1 reads cezaPuanlarAlt[2*12+3*2+1],
					// which is index 31.
					cezaPuanlar[i,h,z] = cezaPuanlarAlt[k];
					k++;
				}
			}
		}
		setAllTexts();
	}
	
	void setAllTexts(){
		game.GetComponent<TextMesh>().text = "" + ZClass.CurrentGame + "/" + ZClass.AllGame;

		for(int i = 0; i < 4; i++){
			scoreTexts[i].GetComponent<TextMesh>().text = "" + ZClass.names[i];
		}

		for(int i = 0; i < 4; i++){
			// Shows one sign per trump round the player has chosen: 2 minus the rounds left.
			for(int h = 0; h < 2 - ZClass.playerkozceza[i,0]; h++){
				kozSigns[i,h].SetActive(true);
			}
		}
		for(int i = 0; i < 4; i++){
			// Same as above, but per the ZClass counts penalty rounds start at 3.
			for(int h = 0; h < 3 - ZClass.playerkozceza[i,1]; h++){
				cezaSigns[i,h].SetActive(true);
			}
		}

		int sum = 0;

		for(int i = 0; i < 4; i++){

			for(int k = 0; k < 6; k++){
				for(int h = 0; h < 2; h++){
					cezaPuanlar[i,k,h].GetComponent<TextMesh>().text = "";
					if(ZClass.cezaPuanlarBool[k,h])
						cezaPuanlar[i,k,h].GetComponent<TextMesh>().text = "" + ZClass.cezaPuanlar[i,k,h];
					// A count of 2 in kind 0 adds 2 * -50, which is -100.
					sum += ZClass.cezaPuanlar[i,k,h] * scoreValue[k];
				}
			}
			cezaSum[i] = sum;
			cezaPuanlarToplam[i].GetComponent<TextMesh>().text = "" + sum;
			// The running sum is reset per player, and it is also reused for the trump loop below.
			sum = 0;
		}
		for(int i = 0; i < 4; i++){

			for(int k = 0; k < 8; k++){

				kozPuanlar[i,k].GetComponent<TextMesh>().text = "";
					if(ZClass.kozPuanlarBool[k])
						kozPuanlar[i,k].GetComponent<TextMesh>().text = "" + ZClass.kozPuanlar[i,k];
					sum += ZClass.kozPuanlar[i,k] * kozScoreValue;
			}
			kozSum[i] = sum;
			kozPuanlarToplam[i].GetComponent<TextMesh>().text = "" + sum;
			sum = 0;
		}

		for(int i = 0; i < 4; i++){
			genelSum[i] = cezaSum[i] + kozSum[i];
			genelToplam[i].GetComponent<TextMesh>().text = "" + genelSum[i];
		}

		// Crowns a winner only after the last game has finished, and marks the whole match as
		// over.
		if(ZClass.CurrentGame >= ZClass.AllGame && ZClass.finishedGame){	
			ZClass.gameCompletelyEnd = true;
			cont.SetActive(false);
			int who = 0;
			int max = genelSum[0];
			for(int i = 1; i < 4; i++){
				// Strict comparison, so on a tie the lower player index wins.
				if(max < genelSum[i]){
					max = genelSum[i];
					who = i;
				}
			}
			Signs[who].SetActive(false);
			King[who].SetActive(true);
			winText.GetComponent<TextMesh>().text = ("Kazanan:\n" + ZClass.names[who]);
		}
	}

	void Update(){
		// The checker flag makes this redraw happen once, without repeating every frame.
		if(checker && ZClass.finishedGame){
			setAllTexts();
			checker = false;
		}

	}
}
