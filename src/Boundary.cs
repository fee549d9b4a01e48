/*
 * Acts as an exit trigger for the play area. When an object tagged "board" leaves, it activates
 * the table and sets ZClass.elReady. Other objects whose integer name is outside 0..40 are
 * counted, and every four of them make one hand. Per-game counters can end the game early. At game
 * end it writes each player's handCount into the ZClass score arrays and shows the score table.
 * Every object that leaves is destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Boundary : MonoBehaviour
{

    private InterstitialAd interstitial;
    public GameObject table;
    /// <summary>
    /// Number of counted cards in the current hand. It is reset to 0 after every fourth card.
    /// </summary>
    private int count;
    public GameObject skorTablosu;
    public GameObject game;
    public GameObject pauseButton;
    public GameObject elci;
    private int handsPlayed;
    /// <summary>
    /// kupaCount, erkekCount, kizCount and rifki start at their defaults and are never reset here,
    /// so they accumulate over the whole game.
    /// </summary>
    private int kupaCount;
    private int erkekCount;
    private int kizCount;
    private bool rifki;
    private bool adRequested;
    void Start()
    {
        count = 0;
        handsPlayed = 0;

        // An interstitial is loaded only when CurrentGame + 1 is a multiple of 4, for example
        // CurrentGame 3, 7 or 11.
        if ((ZClass.CurrentGame + 1) % 4 == 0)
        {
            interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
            AdRequest request = new AdRequest.Builder().Build();
            interstitial.LoadAd(request);
            adRequested = true;
        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "board")
        {
            SpawnTable();
            ZClass.elReady = true;
        }
        else if (int.Parse(other.gameObject.name) > 40 || int.Parse(other.gameObject.name) < 0)
        {
            count++;

            if (ZClass.oyun == 5)
            {
                // In game 5, counts cards whose name divided by 100 is 3.
                if (int.Parse(other.gameObject.name) / 100 == 3)
                    kupaCount++;
            }
            else if (ZClass.oyun == 7)
            {
                // In game 7, counts cards whose value (name mod 100) is 13 or 11.
                if (int.Parse(other.gameObject.name) % 100 == 13 || int.Parse(other.gameObject.name) % 100 == 11)
                    erkekCount++;
            }
            else if (ZClass.oyun == 6)
            {
                if (int.Parse(other.gameObject.name) % 100 == 12)
                    kizCount++;
            }
            else if (ZClass.oyun == 9)
            {
                if (int.Parse(other.gameObject.name) == 313)
                    rifki = true;
            }

            // A fourth card closes the hand. handOver is cleared and playerOneBool is set so the
            // player's cards accept taps again.
            if (count == 4)
            {
                ZClass.handOver = false;
                ZClass.playerOneBool = true;
                handsPlayed++;
                // The game ends after 13 hands, or early once a game-specific counter hits its
                // limit: kupaCount 13 in game 5, erkekCount 8 in game 7, kizCount 4 in game 6, or
                // card 313 in game 9.
                if (handsPlayed >= 13 || kupaCount == 13 || erkekCount == 8 || kizCount == 4 || rifki)
                {

                    // adRequested is tested first, so IsLoaded never runs on a null interstitial.
                    if (adRequested && interstitial.IsLoaded())
                        interstitial.Show();

                    ZClass.gameReady = false;
                    pauseButton.SetActive(false);
                    elci.SetActive(false);


                    int x;
                    int kozLeft = 0;

                    // kozLeft sums playerkozceza[x, 0] over the four players. The score column is
                    // 7 - kozLeft, so kozLeft 7 writes column 0 and kozLeft 0 writes column 7.
                    for (x = 0; x < 4; x++)
                        kozLeft += ZClass.playerkozceza[x, 0];

                    int y;

                    for (y = 0; y < 4; y++)
                    {
                        if (ZClass.oyun < 4)
                        {
                            ZClass.kozPuanlar[y, 7 - kozLeft] = ZClass.handCount[y];
                            ZClass.kozPuanlarBool[7 - kozLeft] = true;
                        }
                        else
                        {
                            // The slot is 1 minus the remaining cezalar count for this game: a
                            // count of 1 writes slot 0, a count of 0 writes slot 1.
                            ZClass.cezaPuanlar[y, ZClass.oyun - 4, 1 - ZClass.cezalar[ZClass.oyun - 4]] = ZClass.handCount[y];
                            ZClass.cezaPuanlarBool[ZClass.oyun - 4, 1 - ZClass.cezalar[ZClass.oyun - 4]] = true;
                        }
                    }

                    ZClass.finishedGame = true;
                    this.skorTablosu.SetActive(true);
                }
                count = 0;
            }
        }
        // Runs for every exiting object, including the board, after any hand bookkeeping above.
        Destroy(other.gameObject);
    }


    void SpawnTable()
    {
        table.SetActive(true);
    }

}
