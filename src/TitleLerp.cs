/*
 * Eases this object to (0, 3.8, -1) on page 2 and up to (0, 6.5, -1) on any other page, covering
 * about 15% of the gap per frame at 60 fps.
 */
using UnityEngine;

public class TitleLerp : MonoBehaviour {

	float moveSpeed = 9f;
	
	Vector3 positionVector;
	Vector3 normalVector = new Vector3(0f, 3.8f, -1f);

	int pageNumber;
	void Start () 
	{
		ZClass.menuPageNumber = 2;
		pageNumber = 2;
	}
	
	void Update () 
	{
		pageNumber = ZClass.menuPageNumber;
		
		if(pageNumber != 2){
			positionVector = new Vector3(0f, 6.5f, -1f);
		}else{
			positionVector = normalVector;
		}
		transform.position = Vector3.Lerp(transform.position, positionVector, Time.deltaTime * moveSpeed);
	}
}
