/*
 * Runs the in-game pause and leave screens from touch and the Escape key, showing or hiding the
 * score panel and the warning panel and freezing or resuming play through Time.timeScale. Each
 * frame a ray from the first touch picks one named collider; its button shrinks when the touch
 * begins and acts when the touch ends, but only if it was armed by a touch that began on that same
 * button. Resuming sets timeScale to 1 before a delayed Invoke, and the delayed methods finish
 * closing the panels.
 */
using UnityEngine;

public class PauseControls : MonoBehaviour
{
    public GameObject Warning;
    public GameObject pauseButton;
    public GameObject skorTablosu;
    public GameObject quitButton;
    public GameObject continueButton;
    public GameObject oyundanCikButton;
    public GameObject vazgecButton;

    /// <summary>
    /// Arming flags are set when a touch begins on the matching button and cleared on any frame
    /// whose ray hits a different collider, so sliding off a button cancels it.
    /// </summary>
    bool pauseBool;
    bool quitBool;
    bool continueBool;
    bool oyundanCikBool;
    bool vazgecBool;

    /// <summary>
    /// Delay in seconds before ContinueGame or ContinueWithoutHastle runs; Invoke counts scaled
    /// time, so the delay only passes while timeScale is above zero.
    /// </summary>
    public float lagTime;
    
    Vector3 standardPushVector = new Vector3(0.85f, 0.85f, 1f);
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape closes an open warning and resumes time only when the score panel is hidden,
            // so a warning shown over the paused score panel keeps play frozen; otherwise Escape
            // opens the warning and freezes play.
            if (Warning.activeSelf == true)
            {
                if(!skorTablosu.activeSelf)
                {
                    Time.timeScale = 1f;
                }
                Warning.SetActive(false);
            }
            else
            {
                Warning.SetActive(true);
                Time.timeScale = 0f;
            }
        }
        // Only the first touch is read; if its ray hits no collider, none of the flags or scales
        // below are reset.
        if (Input.touchCount > 0)
        {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.name == "pause")
                    {
                        if (Input.GetTouch(0).phase == TouchPhase.Began) {
                            hit.collider.transform.localScale = standardPushVector;
                            pauseBool = true;
                        } else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                            hit.collider.transform.localScale = Vector3.one;
                            if (pauseBool) {
                                skorTablosu.SetActive(true);
                                pauseButton.SetActive(false);
                                Time.timeScale = 0f;
                            }
                        }
                    }
                    else {
                        // A hit anywhere else disarms the pause button and restores its scale,
                        // which also covers a finger that slid off while pressing.
                        pauseBool = false;
                        pauseButton.transform.localScale = Vector3.one;
                    }
                    if (hit.collider.name == "continue") {
                        if (Input.GetTouch(0).phase == TouchPhase.Began) {
                            hit.collider.transform.localScale = standardPushVector;
                            continueBool = true;
                        }
                        else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                            hit.collider.transform.localScale = Vector3.one;
                            if (continueBool)
                            {
                                // At game end, continue loads start_scene instead of resuming
                                // play.
                                if (ZClass.finishedGame)
                                {
                                    Application.LoadLevel("start_scene");
                                }
                                else
                                {
                                    // Time must run before the Invoke; otherwise the scaled delay
                                    // would never pass and the score panel would stay open.
                                    Time.timeScale = 1f;
                                    Invoke("ContinueGame", lagTime);
                                }
                            }
                        }
                    }
                    else {
                        continueBool = false;
                        continueButton.transform.localScale = Vector3.one;
                    }
                    if (hit.collider.name == "quit") {
                        if (Input.GetTouch(0).phase == TouchPhase.Began) {
                            hit.collider.transform.localScale = standardPushVector;
                            quitBool = true;
                        }
                        else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                            hit.collider.transform.localScale = Vector3.one;
                            if (quitBool) {
                                // Quit goes to the menu only once ZClass.gameCompletelyEnd is set;
                                // before that it opens the warning panel, whose own buttons then
                                // decide.
                                if (ZClass.gameCompletelyEnd) {
                                    Application.LoadLevel("menu_scene");
                                }
                                else {
                                    Warning.SetActive(true);
                                }
                            }
                        }
                    }
                    else {
                        quitBool = false;
                        quitButton.transform.localScale = Vector3.one;
                    }
                    if (hit.collider.name == "OyundanCik") {
                        if (Input.GetTouch(0).phase == TouchPhase.Began) {
                            hit.collider.transform.localScale = standardPushVector;
                            oyundanCikBool = true;
                        }
                        else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                            hit.collider.transform.localScale = Vector3.one;
                            if (oyundanCikBool) {
                                Application.LoadLevel("menu_scene");
                            }
                        }
                    }
                    else {
                        oyundanCikBool = false;
                        oyundanCikButton.transform.localScale = Vector3.one;
                    }
                    if (hit.collider.name == "Vazgec")
                    {
                        if (Input.GetTouch(0).phase == TouchPhase.Began) {
                            hit.collider.transform.localScale = standardPushVector;
                            vazgecBool = true;
                        }
                        else if (Input.GetTouch(0).phase == TouchPhase.Ended) {
                            hit.collider.transform.localScale = Vector3.one;
                            if (vazgecBool) {
                                Time.timeScale = 1f;
                                // Same time-before-Invoke order as continue; ContinueWithoutHastle
                                // then freezes time again if the score panel is still showing.
                                Invoke("ContinueWithoutHastle", lagTime);
                            }
                        }
                    }
                    else {
                        vazgecBool = false;
                        vazgecButton.transform.localScale = Vector3.one;
                    }
                }

            
        }
    }
    /// <summary>
    /// After the delay, with time already running, closes the score panel and brings back the pause
    /// button.
    /// </summary>
    private void ContinueGame()
    {
       skorTablosu.SetActive(false);
       pauseButton.SetActive(true);
    }
    private void ContinueWithoutHastle()
    {
        // Restores the frozen state when the warning sat over the score panel, because Vazgec had
        // set timeScale to 1 so that the Invoke could fire.
        if (skorTablosu.activeSelf)
        {
            Time.timeScale = 0f;
        }
        Warning.SetActive(false);
    }
}
