/*
 * On a click, calls showBanner and writes 30 percent of the screen width and height into this
 * object's GUIText.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
	
	private AdmobVNTIS banner;
	
	// Use this for initialization
	void  Start (){
		banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");		
	}
	
	 void  OnMouseDown (){
		banner.showBanner ();
		guiText.text = ((0.3*Screen.width) +" "+(0.3*Screen.height));
	}
}
