/*
 * On a click, calls setMargins with 0.3 and 0.3 on the AdmobVNTIS component found at start.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	
	private AdmobVNTIS banner;
	
	// Use this for initialization
	void  Start (){
		banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");		
	}
	
	 void  OnMouseDown (){
		banner.setMargins (0.3f,0.3f);
	}
}
