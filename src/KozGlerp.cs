/*
 * Starts this object at the name marker for ZClass.Playerturn, which must be 1 to 4 to index the
 * array. It then eases each frame toward a fixed spot whose x is scaled by screen aspect.
 */
using UnityEngine;

public class KozGlerp : MonoBehaviour {

	public GameObject[] NamesGUI = new GameObject[4];
	Vector3 myDestination;
	public float speed;

	float screenRatio;
	float defaultRatio = (0.5625f);
	float ratio;


	// Use this for initialization
	void Start () 
	{


		screenRatio = (float) Screen.width / Screen.height;
		ratio = screenRatio / defaultRatio;
		transform.position = NamesGUI [ZClass.Playerturn-1].transform.position;
		myDestination = new Vector3 (-1.65f * ratio, 3.35f, -1.5f);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.position = Vector3.Lerp (transform.position, myDestination, Time.deltaTime * speed);
	}
}
