/*
 * Reads the level name stored under LoadingLevel and calls showInterstitial only when it is
 * Level1, 3, 6, 9, 12, 15, 18 or 20.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
	
	private AdmobVNTIS_Interstitial interstitial;
	
	private string nextLevel;
	// Use this for initialization
	void  Start () {
		nextLevel = PlayerPrefs.GetString ("LoadingLevel");
		if(nextLevel == "Level1" || nextLevel =="Level3" || nextLevel == "Level6" || nextLevel == "Level9" || nextLevel == "Level12" || nextLevel == "Level15"|| nextLevel == "Level18" || nextLevel == "Level20"){
		// The lookup happens inside the branch, so other levels never search for the interstitial
		// object.
		interstitial = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");		
		interstitial.showInterstitial ();
		}
	}
}
