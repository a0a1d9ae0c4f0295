/*
 * On a click on this object, calls hideBanner on the AdmobVNTIS component found at start.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	private AdmobVNTIS banner;
	
	// Use this for initialization
	void  Start (){
		banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");		
	}
	
	 void  OnMouseDown (){
		banner.hideBanner ();
	}
}
