/*
 * Shared static game state that every scene script reads and writes directly, with no instance
 * needed. Arrays sized 4 are indexed by player. The scoreboard reads names, CurrentGame, AllGame,
 * type, finishedGame and the score tables. elciScript reads oyun together with kupalar, erkekler
 * and kizlar. rotate reads playTurn. Values last as long as the app runs, so they persist across
 * scene loads unless they are reset.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class ZClass : MonoBehaviour {
	public static string[] names = new string[4];
	public static int[] ElArray = new int[4];
	public static int[,] PlayerCards = new int[4,13];
	public static int[,] playerSuitCount = new int[4,4];
	public static int[] cardsArray = new int[4];
	public static bool setBool, badBool;
	public static int menuPageNumber = 0, CurrentGame, Playerturn = 0;
	public static int[] handCount = new int[4];
	public static int AllGame;
	public static float wait;
	public static int tableSpeed;
	public static int handOverSpeed, SFX = 0, usteCikma, type = 0;
	public static Vector3 asDestination, fhcDestination, SFXdestination;
	public static int highestEl, playTurn = 0;
	public static bool elReady = false;
	public static int koz;
	public static bool check;
	public static bool playerOneBool;
	public static string touchCard;
	public static int playerCounter = 0;
	public static int handWinner = 0;
	public static int[] cezalar = new int[6]{0,0,0,0,0,0};
	/// <summary>
	/// Per player, column 0 counts the trump rounds still to choose and column 1 the penalty
	/// rounds, from 2 and 3; the scoreboard shows a sign for each one chosen.
	/// </summary>
	public static int[,] playerkozceza = new int[4,2];
	/// <summary>
	/// Penalty counts per player, per each of 6 kinds and per 2 columns; the scoreboard multiplies
	/// each count by its kind's score value.
	/// </summary>
	public static int[,,] cezaPuanlar = new int[4,6,2];
	/// <summary>
	/// Whether a penalty cell [kind, column] is shown; a hidden cell's count still adds to the
	/// total.
	/// </summary>
	public static bool[,] cezaPuanlarBool = new bool[6,2];
	/// <summary>
	/// Counts per player for 8 trump rounds; each count is worth 50 points on the scoreboard.
	/// </summary>
	public static int[,] kozPuanlar = new int[4,8];
	public static bool[] kozPuanlarBool = new bool[8];
	public static bool kozCikti = false;
	public static bool kozVar;
	public static int highestKozCard;
	public static int OrtadakiHighestSuitCard;
	public static bool sortBool = false;
	public static int cardsLeft;
	public static bool ready = false, handOver = false;
	public static int sCard;
	public static int oyun = 0, oyunturu = 0;
	public static bool kupaCikti = false;
	public static bool gameReady =  false;
	public static int hCount = 0;
	public static bool finishedGame = false;
	public static bool gameCompletelyEnd = false;

	/// <summary>
	/// Visibility flags for the 13, 8 and 4 card slots that elciScript shows when oyun is 5, 7 and
	/// 6 respectively.
	/// </summary>
	public static bool[] kupalar = new bool[13];
	public static bool[] erkekler = new bool[8];
	public static bool[] kizlar = new bool[4];
}
