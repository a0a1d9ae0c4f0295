/*
 * On a click, sets margins of 0.1 and 0, then applies one ALIGN_PARENT_BOTTOM rule.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	
	private AdmobVNTIS banner;
	
	// Use this for initialization
	void  Start () {
		banner = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");		
	}
	
	void  OnMouseDown (){
		banner.setMargins (0.1f,0);
		AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[1];
		rules[0]=AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM;
		// The count passed matches the array length of 1.
		banner.setRules (rules,1);
	}
}
