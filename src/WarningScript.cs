/*
 * Dims this object's material to 60% opacity and puts a fixed multi-line warning message into the
 * yazi text mesh once, at start.
 */
using UnityEngine;

public class WarningScript : MonoBehaviour {
	public GameObject yazi;

	// Use this for initialization
	void Start () {
		string warningText = "Oyundan çıktığınız\ntakdirde oyun bilgisi\nsilinecektir. Oyundan\nçıkmak istediğinize\nemin misiniz?";
		// The material color is a copy, so it is changed and then assigned back; setting only the
		// alpha leaves the tint unchanged.
		Color tempCol = renderer.material.color;
		tempCol.a = 0.6f;
		renderer.material.color = tempCol;
		yazi.GetComponent<TextMesh>().text  = warningText;
	}
}
