/*
 * At start, a name label looks up its own object name and shows the matching entry of
 * ZClass.names, slots 0 to 3; any other object name leaves the text untouched.
 */
using UnityEngine;

public class Names : MonoBehaviour
{
    private void Start()
    {
        if (gameObject.name == "You") {
            gameObject.GetComponent<TextMesh>().text = ZClass.names[0];
        } else if (gameObject.name == "Deniz") {
            gameObject.GetComponent<TextMesh>().text = ZClass.names[1];
        } else if (gameObject.name == "Yildo") {
            gameObject.GetComponent<TextMesh>().text = ZClass.names[2];
        } else if (gameObject.name == "Arzu") {
            gameObject.GetComponent<TextMesh>().text = ZClass.names[3];
        }
    }
}
