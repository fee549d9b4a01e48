/*
 * Shows this object's renderer only while ZClass.playTurn is 1, and every frame eases its rotation
 * toward a target. A coroutine replaces that target every wait seconds.
 */
using UnityEngine;
using System.Collections;

public class rotate : MonoBehaviour {
	public float speed, wait;
	private Quaternion target;
	
	void Start(){
		renderer.enabled = false;
		target = Quaternion.identity;
		StartCoroutine(SpinTime());
	}

	void Update() {
		if(ZClass.playTurn == 1)
			renderer.enabled = true;
		else
			renderer.enabled = false;
	    // Runs even while the object is hidden, so the rotation keeps moving toward the target.
	    transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * speed);
	}
	
	IEnumerator SpinTime(){
		while(true){
			yield return new WaitForSeconds(wait);
			// From the identity target, y is 0, so ((0+180)/180)%2 is 1 and the new X angle is
			// 180.
			target = Quaternion.Euler(180 * (((target.eulerAngles.y+180) / 180) % 2),0,-90);  
		}
	}
}
