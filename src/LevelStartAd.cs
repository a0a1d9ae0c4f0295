/*
 * Decides, each time a level is about to load, whether to request an interstitial ad first, and
 * then always moves on to the scene at build index 21. The level name comes from the PlayerPrefs
 * string "LoadingLevel", and each of the twenty level names has its own PlayerPrefs counter. Start
 * advances that counter by one step per visit and wraps it back to 0. An ad is requested only when
 * the counter reads 0 on arrival, so some levels request it on every fourth visit and others on
 * every fifth. All work happens in Start, which runs once when the component's scene starts, and
 * the counter is saved before the next scene is loaded.
 */
using UnityEngine;

/// <summary>
/// Keeps no state between runs beyond the two fields below. The visit counts live in PlayerPrefs,
/// so once saved they outlast scene changes and app restarts.
/// </summary>
public class LevelStartAd : MonoBehaviour
{
    /// <summary>
    /// Component found by name in Start. Only its showInterstitial method is used here, and only on
    /// a visit where the level's counter reads 0.
    /// </summary>
    private AdmobMIRETRA_Interstitial interstitial;
    /// <summary>
    /// Set as soon as any counter step has been taken in this Start call. Every block tests it, so
    /// the sequential if statements act like a single switch. Without it, a counter just moved from
    /// 0 to 1 would match the next block and keep advancing through the whole cycle in one visit.
    /// </summary>
    private bool didDecide;


    // Use this for initialization
    void Start()
    {
        // Cleared first so that each Start call takes at most one step. The field is read nowhere
        // else.
        didDecide = false;

        // GameObject.Find searches active objects by name, so an object with this exact name must
        // be active in the scene when Start runs. If it is not found, the GetComponent call on the
        // null result throws before any counter is touched, and the scene load at the end never
        // happens.
        interstitial = (AdmobMIRETRA_Interstitial)GameObject.Find("AdmobMIRETRAInterstitialObject").GetComponent("AdmobMIRETRA_Interstitial");
        // The level name is written elsewhere before this scene loads. The blocks below compare it
        // by exact, case-sensitive equality. A name outside Level1 to Level20, or an absent key,
        // matches no block: no counter moves, no ad is requested, and control falls through to the
        // save and the scene load.
        string loadingLevel = PlayerPrefs.GetString("LoadingLevel");

        // PlayerPrefs.GetInt returns 0 for a key never written, so the first visit to any level
        // lands in its 0 state and requests an ad. Trace for Level1 with spawnAd1 at 0: the ad is
        // requested, spawnAd1 becomes 1 and didDecide becomes true. The three following Level1
        // blocks are then skipped, even though the next one now matches.
        if (loadingLevel == "Level1" && PlayerPrefs.GetInt("spawnAd1") == 0 && !didDecide)
        {
            didDecide = true;

            // Requested before the counter is written and before the scene load at the end. What
            // happens when no ad is ready depends on the interstitial component.
            interstitial.showInterstitial();

            // PlayerPrefs.SetInt changes the value that later GetInt calls in this method read.
            // The next block would therefore match at once if didDecide were not already true.
            PlayerPrefs.SetInt("spawnAd1", 1);
        }

        // States 1 and 2 only advance the counter; no ad is requested on those visits.
        if (loadingLevel == "Level1" && PlayerPrefs.GetInt("spawnAd1") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd1", 2);
        }

        // Each state value is tested once, in ascending order. A stored value outside a level's
        // range, such as 5 for a four-step key or any negative number, matches none of that
        // level's blocks. The value then stays as it is, and no ad is requested for that level on
        // any later visit.
        if (loadingLevel == "Level1" && PlayerPrefs.GetInt("spawnAd1") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd1", 3);
        }

        // This last state of the four-step Level1 cycle (0, 1, 2, 3) wraps to 0, so the following
        // visit requests an ad again. Visits 1, 5, 9 and so on to Level1 request an ad.
        if (loadingLevel == "Level1" && PlayerPrefs.GetInt("spawnAd1") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd1", 0);
        }



        // Level2 uses the key spawnAd02 and a five-step cycle (0 to 4). Keys do not follow the
        // level number directly; spawnAd2, for example, belongs to Level4. A new or changed level
        // therefore needs a key that no other block uses, or two levels would share one counter.
        if (loadingLevel == "Level2" && PlayerPrefs.GetInt("spawnAd02") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd02", 1);
        }

        if (loadingLevel == "Level2" && PlayerPrefs.GetInt("spawnAd02") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd02", 2);
        }

        if (loadingLevel == "Level2" && PlayerPrefs.GetInt("spawnAd02") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd02", 3);
        }

        if (loadingLevel == "Level2" && PlayerPrefs.GetInt("spawnAd02") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd02", 4);
        }

        // Wrap point of the five-step cycle: an ad is requested on visits 1, 6, 11 and so on to
        // Level2.
        if (loadingLevel == "Level2" && PlayerPrefs.GetInt("spawnAd02") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd02", 0);
        }

        // Level3 repeats the five-step pattern with its own key, spawnAd03.
        if (loadingLevel == "Level3" && PlayerPrefs.GetInt("spawnAd03") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd03", 1);
        }

        if (loadingLevel == "Level3" && PlayerPrefs.GetInt("spawnAd03") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd03", 2);
        }

        if (loadingLevel == "Level3" && PlayerPrefs.GetInt("spawnAd03") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd03", 3);
        }

        if (loadingLevel == "Level3" && PlayerPrefs.GetInt("spawnAd03") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd03", 4);
        }

        if (loadingLevel == "Level3" && PlayerPrefs.GetInt("spawnAd03") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd03", 0);
        }



        // Level4 returns to a four-step cycle ending at state 3, under the key spawnAd2. Levels 1,
        // 4, 7, 10, 13, 17 and 20 use four steps; all the others use five.
        if (loadingLevel == "Level4" && PlayerPrefs.GetInt("spawnAd2") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd2", 1);
        }

        if (loadingLevel == "Level4" && PlayerPrefs.GetInt("spawnAd2") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd2", 2);
        }

        if (loadingLevel == "Level4" && PlayerPrefs.GetInt("spawnAd2") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd2", 3);
        }

        if (loadingLevel == "Level4" && PlayerPrefs.GetInt("spawnAd2") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd2", 0);
        }


        // Level5: five-step cycle on spawnAd05.
        if (loadingLevel == "Level5" && PlayerPrefs.GetInt("spawnAd05") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd05", 1);
        }

        if (loadingLevel == "Level5" && PlayerPrefs.GetInt("spawnAd05") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd05", 2);
        }

        if (loadingLevel == "Level5" && PlayerPrefs.GetInt("spawnAd05") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd05", 3);
        }

        if (loadingLevel == "Level5" && PlayerPrefs.GetInt("spawnAd05") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd05", 4);
        }

        if (loadingLevel == "Level5" && PlayerPrefs.GetInt("spawnAd05") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd05", 0);
        }


        if (loadingLevel == "Level6" && PlayerPrefs.GetInt("spawnAd06") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd06", 1);
        }

        if (loadingLevel == "Level6" && PlayerPrefs.GetInt("spawnAd06") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd06", 2);
        }

        if (loadingLevel == "Level6" && PlayerPrefs.GetInt("spawnAd06") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd06", 3);
        }

        if (loadingLevel == "Level6" && PlayerPrefs.GetInt("spawnAd06") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd06", 4);
        }

        if (loadingLevel == "Level6" && PlayerPrefs.GetInt("spawnAd06") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd06", 0);
        }


        // Level7: four-step cycle on spawnAd3.
        if (loadingLevel == "Level7" && PlayerPrefs.GetInt("spawnAd3") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd3", 1);
        }

        if (loadingLevel == "Level7" && PlayerPrefs.GetInt("spawnAd3") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd3", 2);
        }

        if (loadingLevel == "Level7" && PlayerPrefs.GetInt("spawnAd3") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd3", 3);
        }

        if (loadingLevel == "Level7" && PlayerPrefs.GetInt("spawnAd3") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd3", 0);
        }



        // Level8: five-step cycle on spawnAd08.
        if (loadingLevel == "Level8" && PlayerPrefs.GetInt("spawnAd08") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd08", 1);
        }

        if (loadingLevel == "Level8" && PlayerPrefs.GetInt("spawnAd08") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd08", 2);
        }

        if (loadingLevel == "Level8" && PlayerPrefs.GetInt("spawnAd08") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd08", 3);
        }

        if (loadingLevel == "Level8" && PlayerPrefs.GetInt("spawnAd08") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd08", 4);
        }

        if (loadingLevel == "Level8" && PlayerPrefs.GetInt("spawnAd08") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd08", 0);
        }



        if (loadingLevel == "Level9" && PlayerPrefs.GetInt("spawnAd09") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd09", 1);
        }

        if (loadingLevel == "Level9" && PlayerPrefs.GetInt("spawnAd09") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd09", 2);
        }

        if (loadingLevel == "Level9" && PlayerPrefs.GetInt("spawnAd09") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd09", 3);
        }

        if (loadingLevel == "Level9" && PlayerPrefs.GetInt("spawnAd09") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd09", 4);
        }

        if (loadingLevel == "Level9" && PlayerPrefs.GetInt("spawnAd09") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd09", 0);
        }



        // Level10: four-step cycle on spawnAd4, which wraps to 0 from state 3.
        if (loadingLevel == "Level10" && PlayerPrefs.GetInt("spawnAd4") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd4", 1);
        }

        if (loadingLevel == "Level10" && PlayerPrefs.GetInt("spawnAd4") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd4", 2);
        }

        if (loadingLevel == "Level10" && PlayerPrefs.GetInt("spawnAd4") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd4", 3);
        }


        if (loadingLevel == "Level10" && PlayerPrefs.GetInt("spawnAd4") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd4", 0);
        }

        if (loadingLevel == "Level11" && PlayerPrefs.GetInt("spawnAd011") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd011", 1);
        }

        if (loadingLevel == "Level11" && PlayerPrefs.GetInt("spawnAd011") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd011", 2);
        }

        if (loadingLevel == "Level11" && PlayerPrefs.GetInt("spawnAd011") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd011", 3);
        }

        if (loadingLevel == "Level11" && PlayerPrefs.GetInt("spawnAd011") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd011", 4);
        }

        if (loadingLevel == "Level11" && PlayerPrefs.GetInt("spawnAd011") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd011", 0);
        }


        // Level12: five-step cycle on spawnAd012.
        if (loadingLevel == "Level12" && PlayerPrefs.GetInt("spawnAd012") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd012", 1);
        }

        if (loadingLevel == "Level12" && PlayerPrefs.GetInt("spawnAd012") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd012", 2);
        }

        if (loadingLevel == "Level12" && PlayerPrefs.GetInt("spawnAd012") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd012", 3);
        }

        if (loadingLevel == "Level12" && PlayerPrefs.GetInt("spawnAd012") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd012", 4);
        }

        if (loadingLevel == "Level12" && PlayerPrefs.GetInt("spawnAd012") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd012", 0);
        }


        // Level13: four-step cycle on spawnAd5.
        if (loadingLevel == "Level13" && PlayerPrefs.GetInt("spawnAd5") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd5", 1);
        }

        if (loadingLevel == "Level13" && PlayerPrefs.GetInt("spawnAd5") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd5", 2);
        }

        if (loadingLevel == "Level13" && PlayerPrefs.GetInt("spawnAd5") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd5", 3);
        }


        if (loadingLevel == "Level13" && PlayerPrefs.GetInt("spawnAd5") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd5", 0);
        }


        if (loadingLevel == "Level14" && PlayerPrefs.GetInt("spawnAd014") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd014", 1);
        }

        if (loadingLevel == "Level14" && PlayerPrefs.GetInt("spawnAd014") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd014", 2);
        }

        if (loadingLevel == "Level14" && PlayerPrefs.GetInt("spawnAd014") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd014", 3);
        }

        if (loadingLevel == "Level14" && PlayerPrefs.GetInt("spawnAd014") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd014", 4);
        }

        if (loadingLevel == "Level14" && PlayerPrefs.GetInt("spawnAd014") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd014", 0);
        }


        if (loadingLevel == "Level15" && PlayerPrefs.GetInt("spawnAd015") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd015", 1);
        }

        if (loadingLevel == "Level15" && PlayerPrefs.GetInt("spawnAd015") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd015", 2);
        }

        if (loadingLevel == "Level15" && PlayerPrefs.GetInt("spawnAd015") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd015", 3);
        }

        if (loadingLevel == "Level15" && PlayerPrefs.GetInt("spawnAd015") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd015", 4);
        }

        if (loadingLevel == "Level15" && PlayerPrefs.GetInt("spawnAd015") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd015", 0);
        }


        // Level16 uses a five-step cycle on spawnAd016, unlike Level17 just after it.
        if (loadingLevel == "Level16" && PlayerPrefs.GetInt("spawnAd016") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd016", 1);
        }

        if (loadingLevel == "Level16" && PlayerPrefs.GetInt("spawnAd016") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd016", 2);
        }

        if (loadingLevel == "Level16" && PlayerPrefs.GetInt("spawnAd016") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd016", 3);
        }


        if (loadingLevel == "Level16" && PlayerPrefs.GetInt("spawnAd016") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd016", 4);
        }

        if (loadingLevel == "Level16" && PlayerPrefs.GetInt("spawnAd016") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd016", 0);
        }


        // Level17: four-step cycle on spawnAd6.
        if (loadingLevel == "Level17" && PlayerPrefs.GetInt("spawnAd6") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd6", 1);
        }

        if (loadingLevel == "Level17" && PlayerPrefs.GetInt("spawnAd6") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd6", 2);
        }

        if (loadingLevel == "Level17" && PlayerPrefs.GetInt("spawnAd6") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd6", 3);
        }


        if (loadingLevel == "Level17" && PlayerPrefs.GetInt("spawnAd6") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd6", 0);
        }




        if (loadingLevel == "Level18" && PlayerPrefs.GetInt("spawnAd018") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd018", 1);
        }

        if (loadingLevel == "Level18" && PlayerPrefs.GetInt("spawnAd018") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd018", 2);
        }

        if (loadingLevel == "Level18" && PlayerPrefs.GetInt("spawnAd018") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd018", 3);
        }


        if (loadingLevel == "Level18" && PlayerPrefs.GetInt("spawnAd018") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd018", 4);
        }

        if (loadingLevel == "Level18" && PlayerPrefs.GetInt("spawnAd018") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd018", 0);
        }


        if (loadingLevel == "Level19" && PlayerPrefs.GetInt("spawnAd019") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd019", 1);
        }

        if (loadingLevel == "Level19" && PlayerPrefs.GetInt("spawnAd019") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd019", 2);
        }

        if (loadingLevel == "Level19" && PlayerPrefs.GetInt("spawnAd019") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd019", 3);
        }

        if (loadingLevel == "Level19" && PlayerPrefs.GetInt("spawnAd019") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd019", 4);
        }


        // The last Level19 state wraps to 0, so an ad is requested on visits 1, 6, 11 and so on to
        // Level19.
        if (loadingLevel == "Level19" && PlayerPrefs.GetInt("spawnAd019") == 4 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd019", 0);
        }

        // Level20: four-step cycle on spawnAd7. It is the last level name this method recognises.
        if (loadingLevel == "Level20" && PlayerPrefs.GetInt("spawnAd7") == 0 && !didDecide)
        {
            didDecide = true;

            interstitial.showInterstitial();

            PlayerPrefs.SetInt("spawnAd7", 1);
        }

        if (loadingLevel == "Level20" && PlayerPrefs.GetInt("spawnAd7") == 1 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd7", 2);
        }

        if (loadingLevel == "Level20" && PlayerPrefs.GetInt("spawnAd7") == 2 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd7", 3);
        }

        if (loadingLevel == "Level20" && PlayerPrefs.GetInt("spawnAd7") == 3 && !didDecide)
        {
            didDecide = true;

            PlayerPrefs.SetInt("spawnAd7", 0);
        }


        // Writes the counter changed above to persistent storage before the scene changes, so a
        // visit stays counted even if the app closes during the next scene.
        PlayerPrefs.Save();
        // Runs on every path through Start, whether or not an ad was requested or a counter moved.
        // The target is always build index 21, not a scene chosen from LoadingLevel.
        Application.LoadLevel(21);
    }
}
