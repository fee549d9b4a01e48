/*
 * Drives one playing card, whose name is an integer with the suit in the hundreds and the value in
 * name mod 100. Each frame, Update first runs InitialPlaceCards. That lays out the hand once
 * ZClass.check is set and re-lays player one's row while ZClass.sortBool holds. Once
 * ZClass.elReady is set, it handles a tap through CheckCard, moves opponents' chosen cards in
 * TablePhase, and sends finished trick cards to the winner in LeaveTablePhase. Movement is never
 * immediate: position, color and rotation ease toward myDestination, white and target. All
 * coordination with other cards and scripts goes through static ZClass fields.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Card : MonoBehaviour
{
    /// <summary>
    /// One-shot latch, so the first layout pass starts only the first time ZClass.check is seen
    /// true.
    /// </summary>
    private bool dealCheck = true;
    public AudioClip cardFX;
    /// <summary>
    /// Set and cleared within the same InitialPlaceCards call; while true, the layout block
    /// recomputes seat and destination.
    /// </summary>
    private bool check;
    /// <summary>
    /// Lets a card be played only once; ThrowCard and TablePhase clear it.
    /// </summary>
    private bool checkOnce = true;
    private float speed = 3.3f;
    private float reOrderSpeed = 7f;
    private float tableSpeed = 6f;
    private float handOverSpeed = 4f;
    /// <summary>
    /// Index of this card in row 0 of ZClass.PlayerCards, or -1 if it is not in player one's hand.
    /// </summary>
    private int PlayerCardNumber = -1;
    /// <summary>
    /// Seat 1 to 4 is the PlayerCards row plus one; it stays -1 if the name is found in no row.
    /// </summary>
    private int playerNumber = -1;
    private bool tableReady;
    private bool tableCheck = true;
    public GameObject tableController;
    private Vector3 myDestination;
    private bool playerOneCardBool;
    private bool thrown;
    private Quaternion target;
    private float rotationSpeed = 1200f;
    private bool rotate;
    private float screenRatio;
    /// <summary>
    /// ratio scales the horizontal card gaps. A 1080x1920 screen gives 0.5625/0.5625 = 1, while
    /// 1080x2160 gives 0.5/0.5625 ≈ 0.889, which tightens the gaps.
    /// </summary>
    private float defaultRatio = 9f / 16f;
    private float ratio;
    private float topYvalue = -1.98f;
    private float bottomYvalue = -3.02f;
    private float cardMargin = .038f;
    private float colorSpeed = 7f;
    private float spinDirection;
    void Start()
    {
        target = Quaternion.identity;
        tableSpeed = ZClass.tableSpeed;
        handOverSpeed = ZClass.handOverSpeed;
        // Cast before dividing so the aspect ratio isn't truncated by integer division.
        screenRatio = (float)Screen.width / Screen.height;
        ratio = screenRatio / defaultRatio;
    }

    void Update()
    {
        InitialPlaceCards();

        if (ZClass.elReady)
        {
            // tableCheck makes tableReady latch true on the first frame elReady is seen, and it
            // stays true afterwards.
            if (tableCheck)
            {
                tableReady = true;
                tableCheck = false;
            }
        }

        if (ZClass.elReady && !rotate)
        {
            if (tableReady)
            {
                // A tap is accepted only on player one's turn, while input is open, the game is
                // running and ZClass.touchCard names this card.
                if (ZClass.playTurn == 1 && ZClass.playerOneBool && ZClass.gameReady && ZClass.touchCard == gameObject.name)
                {
                    CheckCard();
                }
            }

            if (tableReady)
            {
                TablePhase();
                LeaveTablePhase();
            }

        }


        if (!check)
        {
            // Lerp with deltaTime * speed closes a fixed share of the remaining distance each
            // frame. At 60 fps and speed 3.3, that is about 5.5%, so the card eases in rather than
            // moving linearly.
            transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
            // Fades a rejected card's red tint back to white.
            renderer.material.color = Color.Lerp(renderer.material.color, Color.white, Time.deltaTime * colorSpeed);
            // rotate is set by CheckCard earlier in the same Update, and it is cleared here after
            // one step. A rejected card therefore gets a single-frame spin kick, then Slerps back
            // to target on later frames.
            if (rotate)
            {
                if (spinDirection <= 0.5)
                    transform.Rotate(-Vector3.back * Time.deltaTime * rotationSpeed);
                else
                    transform.Rotate(Vector3.back * Time.deltaTime * rotationSpeed);
                rotate = false;
            }
            else
                transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * speed);
        }


    }

    void ThrowCard()
    {
        // Blocks further taps until Boundary reopens input after four cards have left.
        ZClass.playerOneBool = false;
        if (ZClass.SFX == 0)
            audio.PlayOneShot(cardFX);
        speed = tableSpeed;
        ZClass.playerCounter++;
        // playerCounter is incremented first, so the first card played gets z = .5 - .2*2 = .1,
        // and each later card gets a z 0.2 lower, stacking them in play order.
        myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y - .75f, .5f - .2f * (ZClass.playerCounter + 1));
        target = Quaternion.Euler(0, 0, Random.Range(-20f, 20f));
        // Removes the card from the hand by zeroing its first matching slot; the other slots keep
        // their positions.
        for (int y = 0; y < 13; y++)
        {
            if (ZClass.PlayerCards[0, y] == int.Parse(gameObject.name))
            {
                ZClass.PlayerCards[0, y] = 0;
                break;
            }
        }
        thrown = true;
        // Suits 1 to 4 map to columns 0 to 3 of playerSuitCount.
        ZClass.playerSuitCount[0, int.Parse(gameObject.name) / 100 - 1]--;
        checkOnce = false;
    }

    void CheckCard()
    {
        // Cleared first so the same tap is not checked again on later frames.
        ZClass.touchCard = string.Empty;

        //Kartın rengi ve değerine karar vermek için değerler buraya geliyor
        int cardType = int.Parse(gameObject.name) / 100;
        int cardValue = int.Parse(gameObject.name) % 100;
        int highestSuitCount = 0;
        int highestKozCount = 0;
        int onTopAtolCount = 0;
        // handWinner is 1-based, so this reads the suit of the card played by the player who leads
        // the trick.
        int topCard = ZClass.cardsArray[ZClass.handWinner - 1] / 100;

        // highestSuitCount counts the cards that are not koz. onTopAtolCount counts the cards
        // outside suit 3 (column 2).
        for (int y = 0; y < 4; y++)
        {
            if (y != ZClass.koz - 1)
                highestSuitCount += ZClass.playerSuitCount[0, y];
            if (y != 2)
                onTopAtolCount += ZClass.playerSuitCount[0, y];
        }

        for (int x = 0; x < 13; x++)
            if (ZClass.PlayerCards[0, x] / 100 == ZClass.koz)
                if (ZClass.PlayerCards[0, x] % 100 > highestKozCount)
                    highestKozCount = ZClass.PlayerCards[0, x] % 100;
        // Games 0 to 3 are koz games. When leading, a koz card is accepted only after kozCikti is
        // set or when no other suit is left in hand; any other card is accepted.
        if (ZClass.oyun < 4)
        {
            if (ZClass.handWinner == 1)
            {
                if (cardType == ZClass.koz)
                {
                    if (ZClass.kozCikti || highestSuitCount == 0)
                        ThrowCard();
                }
                else
                    ThrowCard();
            }
            else
            {
                // topSuitCount is how many cards of the led suit the player still holds.
                int topSuitCount = ZClass.playerSuitCount[0, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1];
                int highestTopSuitCount = 0;
                for (int x = 0; x < 13; x++)
                    if (ZClass.PlayerCards[0, x] / 100 == topCard)
                        if (ZClass.PlayerCards[0, x] % 100 > highestTopSuitCount)
                            highestTopSuitCount = ZClass.PlayerCards[0, x] % 100;
                //Eğer kart tipi koz ise, üstler kozdan farklı ise ve kart renginden kalmamışsa
                //Eğer oyuncu atagidecegi kart hızlı veya normal için ortada atılmış olan koz kartlardan daha büyükse, eğer daha küçük ise elinde bulunan rengi atar
                //Eğer kart tipi koz ise, üstler kozdansa eğer atagidecegi kart ortada atılan kartlardan büyükse kartı atar, buyuk değilse elinde başka alternatif yoksa atar
                if (cardType == ZClass.koz)
                {
                    if (topCard != ZClass.koz)
                    {
                        // A koz on a non-koz lead needs a void in the led suit. It is then
                        // accepted if no koz is on the table yet, if it beats highestKozCard, or
                        // if the player's best koz cannot beat it anyway.
                        if (topSuitCount == 0)
                        {
                            if (!ZClass.kozVar)
                                ThrowCard();
                            else if (cardValue > ZClass.highestKozCard)
                                ThrowCard();
                            else if (highestKozCount < ZClass.highestKozCard)
                                ThrowCard();
                        }
                    }
                    else if (topCard == ZClass.koz)
                    {
                        if (cardValue > ZClass.highestKozCard)
                            ThrowCard();
                        else if (highestKozCount < ZClass.highestKozCard)
                            ThrowCard();
                    }
                }
                //Eğer Farklı oyunlarda iseniz ve masadaki en üst kart ile aynı renkte kart atılıyorsa ve kozdan atılmıyorsa veya alternatif yoksa atılır
                //Eğer üstteki kart kartın rengindense, oyuncu da yüksek olarak üstün rengindeki kartı atar fakat eğer düşük atarsa elinde üstünün rengi varsa atamaz, elinde başka alternatif kalmadıysa atar.
                else if (cardType != ZClass.koz)
                {
                    // With usteCikma 1, any card of the led suit is allowed. An off-suit card is
                    // allowed only when the player has neither the led suit nor koz.
                    if (ZClass.usteCikma == 1)
                    {
                        if (cardType == topCard)
                            ThrowCard();
                        else if (topSuitCount == 0 && ZClass.playerSuitCount[0, ZClass.koz - 1] == 0)
                            ThrowCard();
                    }
                    else
                    {
                        if (cardType == topCard)
                        {
                            // Otherwise, a card of the led suit is always allowed once a koz is on
                            // the table. If not, a low card passes only when the hand's highest
                            // card of that suit is below OrtadakiHighestSuitCard.
                            if (ZClass.kozVar)
                                ThrowCard();
                            else if (highestTopSuitCount < ZClass.OrtadakiHighestSuitCard)
                                ThrowCard();
                            else if (cardValue > ZClass.OrtadakiHighestSuitCard) 
                                ThrowCard();
                        }
                        else if (topSuitCount == 0 && ZClass.playerSuitCount[0, ZClass.koz - 1] == 0) 
                            ThrowCard();
                    }
                }
            }
        }
        else if (ZClass.oyun == 5 || ZClass.oyun == 9)
        {
            // Games 5 and 9 treat suit 3 like koz when leading: it is blocked until kupaCikti is
            // set or the hand holds only suit 3.
            if (ZClass.handWinner == 1)
            {
                if (cardType == 3)
                {
                    if (ZClass.kupaCikti || onTopAtolCount == 0)
                        ThrowCard();
                }
                else
                    ThrowCard();

            }
            else
            {
                int topSuitCount = ZClass.playerSuitCount[0, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1];
                int highestTopSuitCount = 0;
                for (int x = 0; x < 13; x++)
                    if (ZClass.PlayerCards[0, x] / 100 == topCard)
                        if (ZClass.PlayerCards[0, x] % 100 > highestTopSuitCount)
                            highestTopSuitCount = ZClass.PlayerCards[0, x] % 100;

                // Following with suit 3 is allowed when it was led, or when the player is void in
                // the led suit.
                if (cardType == 3)
                {
                    if (topCard != 3)
                    {
                        if (topSuitCount == 0)
                            ThrowCard();
                    }
                    else if (topCard == 3)
                        ThrowCard();
                }
                else if (cardType != 3)
                {
                    if (cardType == topCard)
                        ThrowCard();
                    else if (topSuitCount == 0 && ZClass.playerSuitCount[0, 2] == 0)
                        ThrowCard();
                }
            }
        }
        else
        {
            // Remaining games only enforce following the led suit when possible.
            if (ZClass.handWinner == 1)
                ThrowCard();
            else
            {
                int topSuitCount = ZClass.playerSuitCount[0, ZClass.cardsArray[ZClass.handWinner - 1] / 100 - 1];
                if (cardType == topCard)
                    ThrowCard();
                else if (topSuitCount == 0)
                    ThrowCard();
            }
        }

        // If no rule accepted the card, it flashes red and spins in a random direction while
        // staying in the hand.
        if (!thrown)
        {
            rotate = true;
            renderer.material.color = Color.red;
            spinDirection = Random.value;
        }
    }



    void InitialPlaceCards()
    {

        if (dealCheck)
        {
            if (ZClass.check)
            {
                check = true;
                dealCheck = false;
            }
        }

        if (check)
        {
            for (int x = 0; x < 13; x++)
            {
                // Name matching uses the string form of the stored int, so a zeroed slot matches
                // only a card named "0".
                if (ZClass.PlayerCards[0, x].ToString() == gameObject.name)
                {
                    PlayerCardNumber = x;
                    playerOneCardBool = true;
                    playerNumber = 1;
                }
            }

            if (!playerOneCardBool)
            {
                for (int y = 1; y < 4; y++)
                {
                    for (int x = 0; x < 13; x++)
                    {
                        if (ZClass.PlayerCards[y, x].ToString() == gameObject.name)
                        {
                            playerNumber = y + 1;
                        }

                    }
                }
            }


            if (playerOneCardBool)
            {
                // Initial layout puts indices 0 to 6 in the top row, centred on index 3, and 7 to
                // 12 in the bottom row at offsets -2.5 to 2.5. Z drops by .05 per index so later
                // cards overlap earlier ones.
                if (PlayerCardNumber < 7 && PlayerCardNumber > -1)
                {
                    myDestination = new Vector3(0 + (.5f + cardMargin * ratio) * (PlayerCardNumber - 3), topYvalue, 1f - .05f * PlayerCardNumber);
                }
                else if (PlayerCardNumber > 6)
                {
                    myDestination = new Vector3(0 + (.5f + cardMargin * ratio) * (PlayerCardNumber - 7 - 2.5f), bottomYvalue, 0f - .05f * (PlayerCardNumber - 6));
                }

            }
            else if (playerNumber == 2)
            {
                // Seats 2 and 4 snap to fixed side positions with no animation, and seat 3 stays
                // where it is.
                transform.position = new Vector3(4, 1.6f, 0);
                myDestination = new Vector3(4, 1.6f, 0);
            }
            else if (playerNumber == 3)
            {
                myDestination = transform.position;
            }
            else if (playerNumber == 4)
            {
                transform.position = new Vector3(-4, 1.6f, 0);
                myDestination = new Vector3(-4, 1.6f, 0);
            }
            check = false;
        }
        else if (playerNumber == 1)
        {
            if (!thrown && tableReady && ZClass.sortBool)
            {
                // While sortBool is set, only the first cardsLeft slots are searched for the
                // card's new index.
                for (int x = 0; x < ZClass.cardsLeft; x++)
                {
                    if (ZClass.PlayerCards[0, x].ToString() == gameObject.name)
                    {
                        PlayerCardNumber = x;
                    }
                }

                speed = reOrderSpeed;

                // The top row holds cardsLeft / 2 cards, and the gap factor (14 - cardsLeft)
                // widens spacing as the hand shrinks. For example, with cardsLeft 8 the top row
                // has 4 cards, 4 is even, and indices 0 to 3 get offsets -1.5 to 1.5.
                if (PlayerCardNumber < ZClass.cardsLeft / 2 && PlayerCardNumber > -1)
                {
                    if (ZClass.cardsLeft / 2 % 2 == 0)
                        myDestination = new Vector3(0 + (.5f + cardMargin * (14 - ZClass.cardsLeft) * ratio) * (PlayerCardNumber - (ZClass.cardsLeft / 2) / 2 + .5f), topYvalue, 1f - .05f * PlayerCardNumber);
                    else
                        myDestination = new Vector3(0 + (.5f + cardMargin * (14 - ZClass.cardsLeft) * ratio) * (PlayerCardNumber - (ZClass.cardsLeft / 2) / 2), topYvalue, 1f - .05f * PlayerCardNumber);
                }
                else if (PlayerCardNumber > ZClass.cardsLeft / 2 - 1)
                {
                    if ((ZClass.cardsLeft - 1) / 2 % 2 == 0)
                        myDestination = new Vector3(0 + (.5f + cardMargin * (14 - ZClass.cardsLeft) * ratio) * (PlayerCardNumber - ZClass.cardsLeft / 2 - (ZClass.cardsLeft / 2) / 2 + .5f), bottomYvalue, 0f - .05f * (PlayerCardNumber - 6));
                    else
                        myDestination = new Vector3(0 + (.5f + cardMargin * (14 - ZClass.cardsLeft) * ratio) * (PlayerCardNumber - (ZClass.cardsLeft - 1) / 2 - (ZClass.cardsLeft / 2) / 2), bottomYvalue, 0f - .05f * (PlayerCardNumber - 6));
                }


            }
        }
    }

    void TablePhase()
    {
        // Only opponents' cards move here, and only when ZClass.ready is set for a new card.
        if (tableReady && checkOnce && playerNumber != 1)
        {
            if (ZClass.ready && !ZClass.handOver)
            {
                if (playerNumber != 1)
                {
                    // The card whose name equals ZClass.sCard is the one chosen to play.
                    if (ZClass.sCard.ToString() == gameObject.name)
                    {
                        ZClass.playerCounter++;
                        speed = tableSpeed;
                        // Clearing ready ensures only one card responds to each ready signal.
                        ZClass.ready = false;
                        target = Quaternion.Euler(0, 0, Random.Range(-20f, 20f));
                        // Seat 2 lands right of the table centre, seat 4 to the left, and seat 3
                        // above. Player one's own card lands below, as set in ThrowCard.
                        if (playerNumber == 2)
                            myDestination = new Vector3(tableController.transform.position.x + .75f, tableController.transform.position.y, .5f - .2f * (ZClass.playerCounter + 1));
                        else if (playerNumber == 4)
                            myDestination = new Vector3(tableController.transform.position.x - .75f, tableController.transform.position.y, .5f - .2f * (ZClass.playerCounter + 1));
                        else
                            myDestination = new Vector3(tableController.transform.position.x, tableController.transform.position.y + .75f, .5f - .2f * (ZClass.playerCounter + 1));
                        checkOnce = false;
                    }
                }
            }
        }
    }

    void LeaveTablePhase()
    {
        if (tableReady && ZClass.handOver)
        {
            // Each of the four trick cards heads off-screen toward the winner's side: 1 down, 2
            // right, 3 up, 4 left.
            for (int x = 0; x < 4; x++)
            {
                if (ZClass.cardsArray[x].ToString() == gameObject.name)
                {
                    speed = handOverSpeed;
                    if (ZClass.handWinner == 1)
                        myDestination = new Vector3(0, -12, 0);
                    else if (ZClass.handWinner == 2)
                        myDestination = new Vector3(10, tableController.transform.position.y, 0);
                    else if (ZClass.handWinner == 3)
                        myDestination = new Vector3(0, 14, 0);
                    else if (ZClass.handWinner == 4)
                        myDestination = new Vector3(-10, tableController.transform.position.y, 0);
                    break;
                }
            }
        }
    }
}
