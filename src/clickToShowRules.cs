/*
 * On a click, applies two layout rules to the banner, ALIGN_PARENT_LEFT and CENTER_VERTICAL.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	
	private AdmobVNTIS banner;
	
	// Use this for initialization
	void  Start () {
		banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");		
	}
	
	 void  OnMouseDown (){
			AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[2];
			rules[0]=AdmobVNTIS.Rules.ALIGN_PARENT_LEFT;
			rules[1]=AdmobVNTIS.Rules.CENTER_VERTICAL;
		// The count passed matches the array length of 2.
		banner.setRules (rules,2);
	}
}
