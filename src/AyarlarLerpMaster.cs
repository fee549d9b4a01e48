/*
 * Each frame, eases this object's position, scale and rotation toward targets picked from
 * ZClass.menuPageNumber. Page 1 centers it at full size with no tilt. Pages 2 and 3 keep it at a
 * fixed offset from lerpObject, shrunk and tilted 12.9 degrees.
 */
using UnityEngine;
public class AyarlarLerpMaster : MonoBehaviour {

	public GameObject lerpObject;
	float moveSpeed = 7f;
	float growSpeed = 6f;
	float rotateSpeed = 6f;

	Vector3 positionVector;
	Vector3 normalVector = new Vector3 (-1.3f, -0.96f, -0.44f);
	Vector3 pushNormalVector = new Vector3 (-1.28f, -1.01f, -0.44f);
	Vector3 posVector = new Vector3 (0f, 4f, -0.44f);

	Vector3 scaleVector;
	Vector3 scaVector = new Vector3(0.48f, 0.48f, 1);
	Vector3 pushScaVector = new Vector3(0.44f, 0.44f, 1);
	
	Quaternion rotationVector;
	int pageNumber;


	// Use this for initialization
	void Start () {
		ZClass.menuPageNumber = 2;
		pageNumber = 2;
	}
	
	// Update is called once per frame
	void Update () {
		pageNumber = ZClass.menuPageNumber;
		
		// Any page other than 1 to 3 leaves last frame's targets in place.
		if(pageNumber == 1){
			positionVector = posVector;
			scaleVector = Vector3.one;
			rotationVector = Quaternion.Euler (0, 0, 0);
		}else if(pageNumber == 2){
			// ZClass.setBool swaps in the pressed offset and the slightly smaller 0.44 scale.
			if(ZClass.setBool){
				positionVector = lerpObject.transform.position + pushNormalVector;
				scaleVector = pushScaVector;
			}else{
				positionVector = lerpObject.transform.position + normalVector;
				scaleVector = scaVector;
			}
			rotationVector = Quaternion.Euler (0, 0, 12.9f);
		}else if(pageNumber == 3){
			positionVector = lerpObject.transform.position + normalVector;
			scaleVector = scaVector;
			rotationVector = Quaternion.Euler(0, 0, 12.9f);
		}

		// Each frame covers a fraction of the remaining gap: at 60 fps, 0.0167 * 7 ≈ 0.12 of it,
		// so the motion slows as it nears the target.
		transform.position = Vector3.Lerp (transform.position, positionVector, Time.deltaTime * moveSpeed);
		transform.localScale = Vector3.Lerp (transform.localScale, scaleVector, Time.deltaTime * growSpeed);
		transform.rotation = Quaternion.Slerp (transform.rotation, rotationVector, Time.deltaTime * rotateSpeed);
		
		
	}
}
