/*
 * While the static canRotate is set, turns about the X axis at one degree per second.
 */
using UnityEngine;

public class LoadingRo : MonoBehaviour {
	
	public static bool canRotate = false;
	void Update () {
		if(canRotate){
		transform.Rotate (Vector3.right * Time.deltaTime);
		}
	}
}
