/*
 * Lets player 1 pick one of four touch targets. A press shrinks the target, and a release on the
 * same target records the pick in ZClass.oyun and ZClass.koz, after which the panel slides to (0,
 * 14, 0). Input waits 0.4 seconds for SetBool and stops after one pick.
 */
using UnityEngine;

public class KozScript : MonoBehaviour {

	public GameObject[] kozlar = new GameObject[4];
	bool[] kozBool = new bool [4];

	Vector3 myDestination;
	Vector3 standardPushVector = new Vector3(0.9f, 0.9f, 1);
	public float speed;

	int koz;
	bool lerpReady;
	bool readyBool;
	bool tap;

	int touchBegin;

	// Use this for initialization
	void Start () 
	{
		myDestination = new Vector3 (0, 14, 0);
		Invoke ("SetBool", 0.4f);

		// 5 is outside the 1 to 4 range, so no release can commit before a press is recorded.
		touchBegin = 5;
	}

	// Update is called once per frame
	void Update () {

		
		if(Input.touchCount > 0 && ZClass.playTurn == 1 && tap){
			Ray touchRay = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
			RaycastHit hit;
			if(Physics.Raycast(touchRay, out hit)){
				
				if(hit.collider.name != "kozBlank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1"){
					
					// Integer division by 10 drops the last digit, so a name of 30 or 34 gives 3.
					koz = int.Parse (hit.collider.name)/10;
				}else{
					for(int i = 0; i < 4; i++){
						kozBool[i] = false;
						kozlar[i].transform.localScale = Vector3.one;
					}
				}

				// Moving onto a target other than the pressed one clears every highlight and press
				// flag.
				if(hit.collider.name != "kozBlank" && hit.collider.name != "Background" && hit.collider.name != "position3" && hit.collider.name != "position1" 
				   && touchBegin != int.Parse (hit.collider.name)/10){
					
					for(int i = 0; i < 4; i++){
						kozBool[i] = false;
						kozlar[i].transform.localScale = Vector3.one;
					}
				}

				if(koz <= 4 && koz >= 1 && !lerpReady && tap){

					if(Input.GetTouch(0).phase == TouchPhase.Began){

						kozlar[koz-1].transform.localScale = standardPushVector;
						kozBool[koz - 1] = true;
						

						touchBegin = koz;
						
					}else if(Input.GetTouch(0).phase == TouchPhase.Ended ){
						
						kozlar[koz-1].transform.localScale = Vector3.one;
						
						if(kozBool[koz - 1] && touchBegin == int.Parse (hit.collider.name)/10){
							tap = false;
							// oyun is stored zero-based and koz one-based, so target 2 gives oyun
							// 1 and koz 2.
							ZClass.oyun = koz - 1;
							ZClass.koz = koz;
							lerpReady = true;
						}

						// A press that began on another item was cleared above, so only this suit's
						// can still be set; touchBegin may still be 5 here.
						kozBool[koz-1] = false;

					}
				}else{
					for(int j = 0; j < 4; j++){
						kozBool[j] = false;
						kozlar[j].transform.localScale = Vector3.one;
					}
				}
			}
		}
		
		if(lerpReady && readyBool){
			transform.position = Vector3.Lerp (transform.position, myDestination, Time.deltaTime * speed);
		}
	}

	void SetBool()
	{
		readyBool = true;
		tap = true;
	}
}
