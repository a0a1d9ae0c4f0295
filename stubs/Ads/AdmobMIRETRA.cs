// Stand-in for the AdMob interstitial plugin AdmobMIRETRA_Interstitial: it shows no ad. Each call
// prints one line of what was asked and is counted.
using UnityEngine;

public class AdmobMIRETRA_Interstitial : MonoBehaviour
{
    public static int calls;

    public void showInterstitial()
    {
        calls++;
        Engine.Log("ad: interstitial AdmobMIRETRA_Interstitial");
    }
}
