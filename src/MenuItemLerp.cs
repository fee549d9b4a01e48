using UnityEngine;

public class MenuItemLerp : MonoBehaviour {

	public int speed;
	public Vector3 vec;
	public GameObject LerpObject;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// Follows LerpObject at offset vec; speed is an int, so 0 freezes the item.
		transform.position = Vector3.Lerp(transform.position, LerpObject.transform.position + vec, Time.deltaTime * speed);
	}
}
