/*
 * Runs a touch panel of ten numbered choices. Start enables choices from shared counts on ZClass.
 * Update turns a press and release on an enabled choice into a selection written back to ZClass,
 * then slides the panel away. Input stays off until SetBool runs 1.2 seconds after Start, and
 * turns off again after one selection.
 */
using UnityEngine;

public class ElTablosu : MonoBehaviour {
	
	int oyun;
	bool[] tapBool = new bool[10];

	bool lerpReady;
	Vector3 myDestination;
	Vector3 standardPushVector = new Vector3(0.85f, 0.85f, 1);
	public float speed;
	bool readyBool;
	bool tap;


	public GameObject[] numberPool = new GameObject[10];
	public bool[] elsecme = new bool[10];
	public GameObject pauseButton;

	// Use this for initialization
	void Start () 
	{
		myDestination = new Vector3 (0, 14, 0);
		Invoke ("SetBool", 1.2f);
		for(int l = 0; l <10; l++)
		{
			tapBool[l] = false;
			elsecme[l] = false;
		}
		// Choices 0 to 3 share one count; choices 4 to 9 each also need their own cezalar entry,
		// at index minus 4, to be above zero.
		if (ZClass.playerkozceza [0,0] > 0)
		{
			for(int l = 0; l <4; l++)
			{
				elsecme[l] = true;
			}
		}

		if (ZClass.playerkozceza [0,1] > 0)
		{
			if (ZClass.cezalar [0] > 0) {elsecme[4] = true;}
			if (ZClass.cezalar [1] > 0) {elsecme[5] = true;}
			if (ZClass.cezalar [2] > 0) {elsecme[6] = true;}
			if (ZClass.cezalar [3] > 0) {elsecme[7] = true;}
			if (ZClass.cezalar [4] > 0) {elsecme[8] = true;}
			if (ZClass.cezalar [5] > 0) {elsecme[9] = true;}
				
		}
	}
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount > 0 && tap) {
			Ray touchRay = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			RaycastHit hit;
			if (Physics.Raycast (touchRay, out hit)) {

				if (hit.collider.name != "blank" && hit.collider.name != "Background") {
					
					// Every other collider hit must be named with an integer, since int.Parse
					// throws on anything else.
					oyun = int.Parse (hit.collider.name);
					if(oyun <= 9 && !lerpReady && tap && elsecme[oyun] == true){
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
							hit.collider.transform.localScale = standardPushVector;
							tapBool [oyun] = true;
						} else if (Input.GetTouch (0).phase == TouchPhase.Ended) {
							hit.collider.transform.localScale = Vector3.one;
							
							// This commits only if the press began on this same choice, because
							// tapBool is cleared whenever the touch leaves an enabled choice.
							if (tapBool [oyun] == true) {
								tap = false;
								ZClass.oyun = oyun;
								// Choices 4 to 9 spend from cezalar[oyun - 4] and the [0,1] total.
								// Choices 0 to 3 set koz to oyun + 1 (choice 2 gives 3) and spend
								// from [0,0].
								if (oyun > 3) {
									if (oyun == 8){
										ReverseBubbleSort ();
									}
									ZClass.cezalar [oyun - 4] -= 1;
									ZClass.playerkozceza [0, 1] -= 1;
								} else {
									ZClass.koz = oyun + 1;
									ZClass.playerkozceza [0, 0] -= 1;
								}
								lerpReady = true;
							}
							
						}
					}else{
						for(int a = 0; a<10; a++){
							
							tapBool [a] = false;
							numberPool[a].transform.localScale = Vector3.one;
						}
					}
				} else {
					for(int a = 0; a<10; a++){
						
						tapBool [a] = false;
						numberPool[a].transform.localScale = Vector3.one;
					}
				}
			}
		}else if(!lerpReady){
			for(int a = 0; a<10; a++){
				
				tapBool [a] = false;
				numberPool[a].transform.localScale = Vector3.one;
			}
		}
		
		// Both flags are needed, so the panel heads to (0, 14, 0) only after the delay and a
		// selection.
		if(lerpReady && readyBool){
			transform.position = Vector3.Lerp (transform.position, myDestination, Time.deltaTime * speed);
		}
		
	}

	/// <summary>
	/// Sorts rows 1 to 3 of PlayerCards into descending order and leaves row 0 alone; swapped is
	/// reset after each row so the next row gets a pass.
	/// </summary>
	void ReverseBubbleSort(){
		bool swapped = true;
		int t;
		for(int d = 1; d < 4; d++){
			while (swapped) {
				swapped = false;
				
				for (int c = 0; c < (12); c++) {
					if (ZClass.PlayerCards [d, c] < ZClass.PlayerCards [d, c + 1]) {
						t = ZClass.PlayerCards [d, c];
						ZClass.PlayerCards [d, c] = ZClass.PlayerCards [d, c + 1];
						ZClass.PlayerCards [d, c + 1] = t;
						swapped = true;
					}
				}
			}
			swapped = true;
		}
	}

	void SetBool()
	{
		readyBool = true;
		tap = true;
	}
}
