/*
 * Puts a numbered placeholder name back on a name label that was left empty after the keyboard
 * closed, and saves it as that player's pref.
 */
using UnityEngine;

public class keyboardCheck : MonoBehaviour
{
    bool check = false;
    
    void Update()
    {
        // check is raised while any keyboard is visible and lowered once the empty case is
        // handled, so the reset fires once per closing rather than every frame.
        if (!TouchScreenKeyboard.visible && gameObject.GetComponent<TextMesh>().text == string.Empty && check)
        {
            check = false;            
            if (gameObject.name == "You")
            {
                gameObject.GetComponent<TextMesh>().text = "1. Oyuncu";
                PlayerPrefs.SetString("Player1", "1. Oyuncu");
            }
            else if (gameObject.name == "Deniz")
            {
                gameObject.GetComponent<TextMesh>().text = "2. Oyuncu";
                PlayerPrefs.SetString("Player2", "2. Oyuncu");
            }
            else if (gameObject.name == "Yildo")
            {
                gameObject.GetComponent<TextMesh>().text = "3. Oyuncu";
                PlayerPrefs.SetString("Player3", "3. Oyuncu");
            }
            else if (gameObject.name == "Arzu")
            {
                gameObject.GetComponent<TextMesh>().text = "4. Oyuncu";
                PlayerPrefs.SetString("Player4", "4. Oyuncu");
            }
            PlayerPrefs.Save();
        }
        if (TouchScreenKeyboard.visible)
            check = true;
    }
}
