/*
 * While a touch is held on this object's collider, shows the board along with the sub-board that
 * matches ZClass.oyun. Each card slot on that sub-board is shown or hidden by its flag in ZClass.
 * When the touch ends, the main board is hidden. Every frame the object's scale also eases back
 * toward one.
 */
using UnityEngine;

public class elciScript : MonoBehaviour {
	public GameObject motherboard;
	public GameObject kupalarBoard, erkeklerBoard, kizlarBoard;
	public GameObject[] kupalarKart = new GameObject[13];
	public GameObject[] erkeklerKart = new GameObject[8];
	public GameObject[] kizlarKart = new GameObject[4];
	private float growSpeed = 6f;

	// Update is called once per frame
	void Update () {
		if(Input.touchCount > 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit rayhit;
			if(Physics.Raycast(ray,out rayhit))
			{
				// Only a ray that hits a collider named like this object opens the board, so other
				// tapped objects do nothing.
				if(rayhit.collider.name == name)
				{
					motherboard.SetActive(true);
					// Any oyun value other than 5, 6 or 7 opens only the main board.
					if(ZClass.oyun == 5){
						kupalarBoard.SetActive(true);
						for(int i = 0; i < 13; i++){
							kupalarKart[i].SetActive(ZClass.kupalar[i]);
						}	
					}
					else if(ZClass.oyun == 7){
						erkeklerBoard.SetActive(true);
						for(int i = 0; i < 8; i++){
							erkeklerKart[i].SetActive(ZClass.erkekler[i]);
						}	
					}
					else if(ZClass.oyun == 6){
						kizlarBoard.SetActive(true);
						for(int i = 0; i < 4; i++){
							kizlarKart[i].SetActive(ZClass.kizlar[i]);
						}	
					}
					
				}
			}
			// Checked whether or not the ray hit, so lifting a finger anywhere closes the board.
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
				motherboard.SetActive(false);
		}
		// Closes a fixed share of the gap each frame. At 60 fps the step is about 6/60, so roughly
		// 10% of the remaining difference.
		transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one, Time.deltaTime * growSpeed);
	}

}
