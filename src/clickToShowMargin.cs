using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	
	private AdmobVNTIS x;
	
	// Use this for initialization
	void  Start (){
		x = (AdmobVNTIS)GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");		
	}
	
	 /// <summary>
	 /// OnMouseDown only fires if this object has a collider or a GUI element.
	 /// </summary>
	 void  OnMouseDown (){
		x.setMargins (0.3f,0.3f);
	}
}
