// Stand-in for the AdMob banner and interstitial plugin (AdmobVNTIS, AdmobVNTIS_Interstitial): it shows
// no ad. Each call prints one line of what was asked and is counted.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
    public enum Rules
    {
        ALIGN_PARENT_BOTTOM,
        ALIGN_PARENT_LEFT,
        CENTER_VERTICAL,
    }

    public static int calls;

    public void showBanner() => Ask("banner shown");

    public void hideBanner() => Ask("banner hidden");

    public void setMargins(float x, float y) => Ask($"banner margins {x} {y}");

    public void setRules(Rules[] rules, int count) => Ask("banner rules " + string.Join(" ", System.Linq.Enumerable.Take(rules, count)));

    static void Ask(string what)
    {
        calls++;
        Engine.Log("ad: " + what);
    }
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public static int calls;

    public void showInterstitial()
    {
        calls++;
        Engine.Log("ad: interstitial AdmobVNTIS_Interstitial");
    }
}
