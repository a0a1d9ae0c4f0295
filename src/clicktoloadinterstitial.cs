using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
	
	private AdmobVNTIS_Interstitial x;
	
	private string nextLevl;
	// Use this for initialization
	void  Start () {
		nextLevl = PlayerPrefs.GetString ("LoadingLevel");
		// Only these eight upcoming levels get an interstitial. For any other level the ad object
		// is never looked up.
		if(nextLevl == "Level1" || nextLevl =="Level3" || nextLevl == "Level6" || nextLevl == "Level9" || nextLevl == "Level12" || nextLevl == "Level15"|| nextLevl == "Level18" || nextLevl == "Level20"){
		x = (AdmobVNTIS_Interstitial)GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");		
		x.showInterstitial ();
		}
	}
}
