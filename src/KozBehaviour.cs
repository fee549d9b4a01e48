/*
 * Once, at Start, scales this object's x by the screen's width-to-height over 0.5625; a 0.45
 * screen gives 0.8.
 */
using UnityEngine;

public class KozBehaviour : MonoBehaviour {

	float screenRatio;
	float defaultRatio = (0.5625f);
	float ratio;

	// Use this for initialization
	void Start () {

	
		screenRatio = (float) Screen.width / Screen.height;
		ratio = screenRatio / defaultRatio;
		transform.position = new Vector3 (transform.position.x * ratio, transform.position.y, transform.position.z);
		
	}
}
