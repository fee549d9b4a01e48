/*
 * Drives the main menu. It seeds and reads saved settings, resets the shared ZClass game state,
 * and handles touches on the menu cards, player names and option buttons. The object slides toward
 * myDestination every frame: x 0 for the main page, and 12 or -12 for the side pages. Touches are
 * ignored until the object has settled within 0.02 of that point. Buttons act on press then
 * release, using arming flags. Option taps write PlayerPrefs at once. Name edits open a
 * TouchScreenKeyboard whose text OnGUI copies into the label and prefs. Choosing a game calls
 * setZclass before loading start_scene.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Random = UnityEngine.Random;

public class TouchScript : MonoBehaviour
{
    /// <summary>
    /// Target position the menu slides to; Escape and the tick, settings and rules buttons change
    /// it, and touch input waits until the object arrives there.
    /// </summary>
    private UnityEngine.Vector3 myDestination = Vector3.zero;              
    /// <summary>
    /// Pressed and resting scales for the four name labels.
    /// </summary>
    public UnityEngine.Vector3 nameVectorPush = new Vector3(0.012f, 0.012f, 1f);
    public UnityEngine.Vector3 nameVectorNormal = new Vector3(0.015f, 0.015f, 1f);
    UnityEngine.Vector3 standardPushVector = new Vector3(0.93f, 0.93f, 1f);
    /// <summary>
    /// Resting card scales step by 0.07, from 1 up to 1.21, and each card's pressed scale is the
    /// resting scale of the card before it; for example, the settings card rests at 1.14 and drops
    /// to 1.07 while held.
    /// </summary>
    UnityEngine.Vector3 cardPushVector = Vector3.one;
    UnityEngine.Vector3 card1Vector = new Vector3(1.07f,1.07f,1f);
    UnityEngine.Vector3 card2Vector = new Vector3(1.14f,1.14f,1f);
    UnityEngine.Vector3 card3Vector = new Vector3(1.21f,1.21f,1f);

    /// <summary>
    /// Longest name accepted from the keyboard; longer text is not copied into the label.
    /// </summary>
    public int maxKarakter;
    public float speed;
    public GameObject Agame;
    public GameObject Sgame;
    public GameObject Set;
    public GameObject Bad;
    public GameObject TickSet;
    public GameObject TickBad;
    public GameObject Name1;
    public GameObject Name2;
    public GameObject Name3;
    public GameObject Name4;
    public GameObject settingsMenu;
    /// <summary>
    /// Option buttons are indexed by stored settings: animSpeed by animationSpeed minus 1 (values 1
    /// to 3), and forceHigherCard by ustecikma and SFXset by SFX (each 0 or 1).
    /// </summary>
    public GameObject[] animSpeed = new GameObject[3];
    public GameObject[] forceHigherCard = new GameObject[2];
    public GameObject[] SFXset = new GameObject[2];
    public GameObject moreGamesObject;
    /// <summary>
    /// Arming flags for the press-then-release pattern, cleared whenever the ray hits another
    /// collider.
    /// </summary>
    bool AgameBool, SgameBool, tickBool, Name1Bool, Name2Bool, Name3Bool, Name4Bool;

    /// <summary>
    /// Select which keyboard OnGUI mirrors; opening one keyboard sets its own flag and clears the
    /// other three.
    /// </summary>
    bool guiBool1,guiBool2,guiBool3,guiBool4;

    /// <summary>
    /// Currently chosen object for each option row (speed, ustecikma, SFX); Update publishes their
    /// positions to ZClass every frame.
    /// </summary>
    GameObject[] selectedOptions = new GameObject[3];
    
    private TouchScreenKeyboard keyboard1;
    private TouchScreenKeyboard keyboard2;
    private TouchScreenKeyboard keyboard3;
    private TouchScreenKeyboard keyboard4;
    
    void Start()
    {      
        // Time.timeScale carries over across scene loads, so a scene reached while paused would
        // stay frozen without this reset.
        Time.timeScale = 1f;
        // GetInt returns 0 for a missing key, so a first launch, or prefs without GamesPlayed,
        // wipes storage and writes the defaults.
        if (PlayerPrefs.GetInt("GamesPlayed") == 0)
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("Player1", "Sen");
            PlayerPrefs.SetString("Player2", "Deniz");
            PlayerPrefs.SetString("Player3", "Yıldırım");
            PlayerPrefs.SetString("Player4", "Arzu");
            PlayerPrefs.SetInt("animationSpeed", 2);
            PlayerPrefs.SetInt("ustecikma", 1);
            PlayerPrefs.SetInt("GamesPlayed", 1);
        }
        PlayerPrefs.Save();
        // With the defaults, animationSpeed 2 picks animSpeed[1] and ustecikma 1 picks
        // forceHigherCard[1]; SFX is never seeded, so it reads 0 and picks SFXset[0].
        selectedOptions[0] = animSpeed[PlayerPrefs.GetInt("animationSpeed") - 1];
        selectedOptions[1] = forceHigherCard[PlayerPrefs.GetInt("ustecikma")];
        selectedOptions[2] = SFXset[PlayerPrefs.GetInt("SFX")];
        setZclass();       
    }

    /// <summary>
    /// Rebuilds the ZClass state for a fresh match from prefs: names, ustecikma and SFX are copied,
    /// the turn and game counters are zeroed, the cezalar and playerkozceza tables are refilled,
    /// and the score arrays and their flags are cleared. Start calls it, and each game card calls
    /// it again just before loading start_scene, so edits made on the menu take effect.
    /// </summary>
    void setZclass()
    {
        for (int i = 0; i< 4; i++)
        {
            // Keys Player1 to Player4 fill slots 0 to 3.
            ZClass.names[i] = PlayerPrefs.GetString("Player" + (i+1));
        }
        // Turn and game counters restart at 0, while oyunturu and AllGame take fixed values rather
        // than values from prefs.
        ZClass.Playerturn = 0;
        ZClass.CurrentGame = 0;
        ZClass.usteCikma = PlayerPrefs.GetInt("ustecikma");
        ZClass.SFX = PlayerPrefs.GetInt("SFX");


        // Refills all six cezalar entries with 2, and gives each of the four players' two
        // playerkozceza slots 2 and 3.
        for (int i = 0; i < 6; i++)
        {
            ZClass.cezalar[i] = 2;
        }
        for (int i = 0; i < 4; i++)
        {
            ZClass.playerkozceza[i, 0] = 2;
            ZClass.playerkozceza[i, 1] = 3;
        }
        ZClass.oyunturu = 4;
        
        // The integer math runs before the float multiply. Speed 1 gives 4*3/3+1 = 5, so wait is
        // 2.0, tableSpeed 4 and handOverSpeed 3. Speed 2 gives 8/3 = 2, plus 1 is 3, so wait is
        // 1.2, tableSpeed 6 and handOverSpeed 4. Speed 3 gives 4/3 = 1, plus 1 is 2, so wait is
        // 0.8, tableSpeed 8 and handOverSpeed 5.
        int animationSpeed = PlayerPrefs.GetInt("animationSpeed");
        ZClass.wait = 0.4f * (4 * (4 - animationSpeed)/3 + 1);
        ZClass.tableSpeed = 4 + 2 * (animationSpeed - 1);
        ZClass.handOverSpeed = 2 + animationSpeed;
                                  

        ZClass.AllGame = 20;


        // Clears the per-player score tables for all four players, the 6 by 2 table and the
        // 8-entry table, together with their shared flag arrays.
        for (int k = 0; k < 4; k++)
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 2;j++ )
                {
                    ZClass.cezaPuanlar[k, i, j] = 0;
                    ZClass.cezaPuanlarBool[i, j] = false;
                }
            }
        }
        for (int k = 0; k < 4; k++)
        {
            for (int i = 0; i < 8; i++)
            {
                ZClass.kozPuanlar[k, i] = 0;
                ZClass.kozPuanlarBool[i] = false;
            }
        }
        // Clearing gameCompletelyEnd makes the pause screen's quit button show the warning again
        // instead of leaving at once.
        ZClass.gameReady = false;
        ZClass.gameCompletelyEnd = false;
    }

    /// <summary>
    /// Runs on every GUI event and copies the text of the keyboard flagged by a guiBool into its
    /// label and matching PlayerN pref while the keyboard is on screen. Only one branch runs per
    /// call. Text longer than maxKarakter is skipped, so the label keeps the last accepted value.
    /// Prefs are saved on every call, even when nothing changed.
    /// </summary>
    void OnGUI()
    {
                    
        if (keyboard1 != null && keyboard1.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool1)
        {
            Name1.GetComponent<TextMesh>().text = keyboard1.text;
            // The pref is written from the label just set, so both hold the same accepted text.
            PlayerPrefs.SetString("Player1", Name1.GetComponent<TextMesh>().text);
        }
        else if (keyboard2 != null && keyboard2.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool2)
        {
            Name2.GetComponent<TextMesh>().text = keyboard2.text;
            PlayerPrefs.SetString("Player2", Name2.GetComponent<TextMesh>().text);
        }
        else if (keyboard3 != null && keyboard3.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool3)
        {
           Name3.GetComponent<TextMesh>().text = keyboard3.text;
           PlayerPrefs.SetString("Player3", Name3.GetComponent<TextMesh>().text);
        }
        else if (keyboard4 != null && keyboard4.text.Length <= maxKarakter && TouchScreenKeyboard.visible && guiBool4)
        {
            Name4.GetComponent<TextMesh>().text = keyboard4.text;
            PlayerPrefs.SetString("Player4", Name4.GetComponent<TextMesh>().text);
        }
        PlayerPrefs.Save();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // && binds before ||. On a side page that has nearly arrived (x past -11 or 11, with
            // destination -12 or 12), Escape returns to the main page. On the main page, with the
            // object settled inside x -1 to 1, it quits the app. Escape during a slide back to the
            // main page does nothing.
            if (transform.position.x < -11 && myDestination.x == -12 || transform.position.x > 11 && myDestination.x == 12)
            {
                ZClass.menuPageNumber = 2;
                myDestination = Vector3.zero;
            }
            else if (myDestination.x == 0)
            {
                if (transform.position.x < 1 && transform.position.x > -1)
                {
                    Application.Quit();
                }
            }
        }
        if (Input.touchCount > 0)
        {
            // Input only counts once the menu sits within 0.02 of myDestination on both axes, so
            // taps made during a slide are dropped.
            if (transform.position.y <= myDestination.y + 0.02f)
            {
                if (transform.position.y >= myDestination.y - 0.02f)
                {
                    if (transform.position.x <= myDestination.x + 0.02f)
                    {
                        if (transform.position.x >= myDestination.x - 0.02f)
                        {
                            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                            RaycastHit hit;
                            // Every check below runs against the same hit, so a hit on one
                            // collider disarms and rescales every other button; a touch that hits
                            // nothing leaves flags and scales as they are.
                            if (Physics.Raycast(ray, out hit))
                            {
                                if (hit.collider.name == "Naturel")
                                {
                                    // A touch start shrinks the card and arms it; a touch end
                                    // restores it and acts only if it is still armed.
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        Agame.transform.localScale = standardPushVector;
                                        AgameBool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        Agame.transform.localScale = cardPushVector;
                                        if (AgameBool)
                                        {
                                            // Resets the shared state first, then stores game type
                                            // 0 in ZClass before the scene load.
                                            setZclass();
                                            ZClass.type = 0;
                                            Application.LoadLevel("start_scene");
                                        }
                                    }
                                }
                                else
                                {
                                    AgameBool = false;
                                    Agame.transform.localScale = cardPushVector;
                                }
                                if (hit.collider.name == "Dejenere")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        Sgame.transform.localScale = cardPushVector;
                                        SgameBool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        Sgame.transform.localScale = card1Vector;
                                        if (SgameBool)
                                        {
                                            setZclass();
                                            // Same reset as the first card, but with game type 1.
                                            ZClass.type = 1;                                            
                                            Application.LoadLevel("start_scene");
                                        }
                                    }
                                }
                                else
                                {
                                    SgameBool = false;
                                    Sgame.transform.localScale = card1Vector;
                                }
                                if (hit.collider.name == "Ayarlar")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        Set.transform.localScale = card1Vector;
                                        // The settings and rules cards keep their arming flags in
                                        // ZClass rather than on this object.
                                        ZClass.setBool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        Set.transform.localScale = card2Vector;
                                        if (ZClass.setBool)
                                        {
                                            // Page 1 with destination x 12 selects the settings
                                            // page; the rules card below uses page 3 and x -12,
                                            // and the tick returns to page 2 at x 0.
                                            ZClass.menuPageNumber = 1;
                                            ZClass.setBool = false;
                                            myDestination = new Vector3(12, 0, 0);
                                        }
                                    }
                                }
                                else
                                {
                                    ZClass.setBool = false;
                                    Set.transform.localScale = card2Vector;
                                }
                                if (hit.collider.name == "Kurallar")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        Bad.transform.localScale = card2Vector;
                                        ZClass.badBool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        Bad.transform.localScale = card3Vector;
                                        if (ZClass.badBool)
                                        {
                                            ZClass.menuPageNumber = 3;
                                            ZClass.badBool = false;
                                            myDestination = new Vector3(-12, 0, 0);
                                        }
                                    }
                                }
                                else
                                {
                                    ZClass.badBool = false;
                                    Bad.transform.localScale = card3Vector;
                                }
                                if (hit.collider.name == "tick")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        // The tick collider's own transform is scaled, since
                                        // either tick object may be the one touched.
                                        hit.collider.transform.localScale = standardPushVector;
                                        tickBool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        hit.collider.transform.localScale = Vector3.one;
                                        if (tickBool)
                                        {
                                            ZClass.menuPageNumber = 2;
                                            myDestination = Vector3.zero;
                                        }
                                    }
                                }
                                else
                                {
                                    // Either tick may be the one that was pressed, so both are
                                    // restored when the ray hits something else.
                                    tickBool = false;
                                    TickSet.transform.localScale = Vector3.one;
                                    TickBad.transform.localScale = Vector3.one;
                                }
                                if (hit.collider.name == "You")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        hit.collider.transform.localScale = nameVectorPush;
                                        Name1Bool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        // Release restores the label scale; the keyboard opens
                                        // only if the press began on this label.
                                        hit.collider.transform.localScale = nameVectorNormal;
                                        if (Name1Bool)
                                        {
                                            guiBool1 = true;
                                            guiBool2 = false;
                                            guiBool3 = false;
                                            guiBool4 = false;
                                            // Opens the keyboard pre-filled with the current label
                                            // text and given a placeholder string; OnGUI then
                                            // mirrors its edits into Name1.
                                            keyboard1 = TouchScreenKeyboard.Open(Name1.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "1. Oyuncu");
                                        }
                                    }
                                }
                                else
                                {
                                    Name1Bool = false;
                                    Name1.transform.localScale = nameVectorNormal;
                                }
                                if (hit.collider.name == "Deniz")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        hit.collider.transform.localScale = nameVectorPush;
                                        Name2Bool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        hit.collider.transform.localScale = nameVectorNormal;
                                        if (Name2Bool)
                                        {
                                            guiBool1 = false;
                                            guiBool2 = true;
                                            guiBool3 = false;
                                            guiBool4 = false;
                                            keyboard2 = TouchScreenKeyboard.Open(Name2.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "2. Oyuncu");
                                        }
                                    }
                                }
                                else
                                {
                                    Name2Bool = false;
                                    Name2.transform.localScale = nameVectorNormal;
                                }                                
                                if (hit.collider.name == "Yildo")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        hit.collider.transform.localScale = nameVectorPush;
                                        Name3Bool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        hit.collider.transform.localScale = nameVectorNormal;
                                        if (Name3Bool)
                                        {
                                            guiBool1 = false;
                                            guiBool2 = false;
                                            guiBool3 = true;
                                            guiBool4 = false;
                                            keyboard3 = TouchScreenKeyboard.Open(Name3.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "3. Oyuncu");
                                        }
                                    }
                                }
                                else
                                {
                                    Name3Bool = false;
                                    Name3.transform.localScale = nameVectorNormal;
                                }
                                if (hit.collider.name == "Arzu")
                                {
                                    if (Input.GetTouch(0).phase == TouchPhase.Began)
                                    {
                                        hit.collider.transform.localScale = nameVectorPush;
                                        Name4Bool = true;
                                    }
                                    else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                                    {
                                        hit.collider.transform.localScale = nameVectorNormal;
                                        if (Name4Bool)
                                        {
                                            guiBool1 = false;
                                            guiBool2 = false;
                                            guiBool3 = false;
                                            guiBool4 = true;
                                            keyboard4 = TouchScreenKeyboard.Open(Name4.GetComponent<TextMesh>().text, TouchScreenKeyboardType.Default, false, false, false, false, "4. Oyuncu");
                                        }
                                    }
                                }
                                else
                                {
                                    Name4Bool = false;
                                    Name4.transform.localScale = nameVectorNormal;
                                }
                                // Option taps act on any touch phase, not only on release: the
                                // pref is saved at once and the tapped object becomes that row's
                                // selection. The else-if chain allows one option per frame,
                                // matching the single hit.
                                if (hit.collider.name == "slow")
                                {
                                    PlayerPrefs.SetInt("animationSpeed", 1);
                                    PlayerPrefs.Save();
                                    selectedOptions[0] = hit.collider.gameObject;
                                }
                                else if (hit.collider.name == "medium")
                                {
                                    PlayerPrefs.SetInt("animationSpeed", 2);
                                    PlayerPrefs.Save();
                                    selectedOptions[0] = hit.collider.gameObject;
                                }
                                else if (hit.collider.name == "fast")
                                {
                                    PlayerPrefs.SetInt("animationSpeed", 3);
                                    PlayerPrefs.Save();
                                    selectedOptions[0] = hit.collider.gameObject;
                                }
                                else if (hit.collider.name == "yes")
                                {
                                    // yes stores ustecikma 0 and no stores 1, the same index Start
                                    // uses into forceHigherCard.
                                    PlayerPrefs.SetInt("ustecikma", 0);
                                    PlayerPrefs.Save();
                                    selectedOptions[1] = hit.collider.gameObject;
                                }
                                else if (hit.collider.name == "no")
                                {
                                    PlayerPrefs.SetInt("ustecikma", 1);
                                    PlayerPrefs.Save();
                                    selectedOptions[1] = hit.collider.gameObject;
                                }
                                else if (hit.collider.name == "on1")
                                {
                                    // on1 stores SFX 0 and off1 stores 1, the index Start uses
                                    // into SFXset.
                                    PlayerPrefs.SetInt("SFX", 0);
                                    PlayerPrefs.Save();
                                    selectedOptions[2] = hit.collider.gameObject;
                                }
                                else if (hit.collider.name == "off1")
                                {
                                    PlayerPrefs.SetInt("SFX", 1);
                                    PlayerPrefs.Save();
                                    selectedOptions[2] = hit.collider.gameObject;
                                }                               
                            }
                        }
                    }
                }
            }          
        }
        // Runs every frame, touch or not: each selected option's x and y are published with z
        // fixed at 0.5.
        ZClass.asDestination = new Vector3(selectedOptions[0].transform.position.x, selectedOptions[0].transform.position.y, 0.5f);
        ZClass.fhcDestination = new Vector3(selectedOptions[1].transform.position.x, selectedOptions[1].transform.position.y, 0.5f);
        ZClass.SFXdestination = new Vector3(selectedOptions[2].transform.position.x, selectedOptions[2].transform.position.y, 0.5f);
        // Lerp closes a fraction deltaTime*speed of the remaining gap each frame (t is clamped at
        // 1); for example, speed 5 at 0.02 s per frame closes 10% of the gap. Motion slows near
        // the end, so an exact match may take many frames, and the input check above uses a 0.02
        // tolerance.
        transform.position = Vector3.Lerp(transform.position, myDestination, Time.deltaTime * speed);
    }
}
