/*
 * Each frame, eases this object toward a ZClass destination chosen by its GameObject name; any
 * other name leaves it in place.
 */
using UnityEngine;

public class SettingsLerp : MonoBehaviour {

	int speed = 9;
	
	void Update () 
	{
		if(gameObject.name == "asCard"){
			transform.position = Vector3.Lerp(transform.position, ZClass.asDestination, Time.deltaTime * speed);
		}else if(gameObject.name == "fhCard"){
			transform.position = Vector3.Lerp(transform.position, ZClass.fhcDestination, Time.deltaTime * speed);
		}else if(gameObject.name == "SFXCard"){
			transform.position = Vector3.Lerp(transform.position, ZClass.SFXdestination, Time.deltaTime * speed);
		}
	}
}
