/*
 * Each frame, eases this object's position, scale and rotation toward targets chosen by
 * ZClass.menuPageNumber. Page 3 centers it at full size with no tilt. Pages 1 and 2 keep it at an
 * offset from lerpObject, shrunk and tilted -12.9 degrees.
 */
using UnityEngine;

public class KurallarLerpMaster : MonoBehaviour {

	public GameObject lerpObject;

	float moveSpeed = 6f;
	float growSpeed = 6f;
	float rotateSpeed = 6f;
	
	Vector3 positionVector;
	Vector3 normalVector = new Vector3(1.18f, -1.53f, -0.7f);
	Vector3 pushNormalVector = new Vector3(1.165f, -1.58f, -0.7f);
	Vector3 posVector = new Vector3(0f, 4f, -0.7f);

	
	Vector3 scaleVector;
	Vector3 scaVector = new Vector3(0.5f, 0.5f, 1);
	Vector3 pushScaVector = new Vector3(0.46f, 0.46f, 1);
	
	Quaternion rotationVector;
	int pageNumber;
	void Start () 
	{
		// Start forces the shared page to 2, as the other page-driven scripts here do.
		ZClass.menuPageNumber = 2;
		pageNumber = 2;
	}
	
	void Update () 
	{
		pageNumber = ZClass.menuPageNumber;
		
		// Any page other than 1 to 3 keeps last frame's targets.
		if(pageNumber == 3){
			positionVector = posVector;
			scaleVector = Vector3.one;
			rotationVector = Quaternion.Euler(0, 0, 0);
		}else if(pageNumber == 2){

			// ZClass.badBool picks the pressed offset and the smaller 0.46 scale.
			if(ZClass.badBool){
				positionVector = lerpObject.transform.position + pushNormalVector;
				scaleVector = pushScaVector;
			}else{
				positionVector = lerpObject.transform.position + normalVector;
				scaleVector = scaVector;
			}
			rotationVector = Quaternion.Euler(0, 0, -12.9f);
		}else if(pageNumber == 1){
			positionVector = lerpObject.transform.position + normalVector;
			scaleVector = scaVector;
			rotationVector = Quaternion.Euler(0, 0, -12.9f);
		}
		
		transform.position = Vector3.Lerp(transform.position, positionVector, Time.deltaTime * moveSpeed);
		transform.localScale = Vector3.Lerp(transform.localScale, scaleVector, Time.deltaTime * growSpeed);
		transform.rotation = Quaternion.Slerp(transform.rotation, rotationVector, Time.deltaTime * rotateSpeed);
	}
}
