/*
 * Runs the menus every frame from static flags shared with MovingPhone and MovingWeb: it shows or
 * hides the gameplay overlay, serves the pause-menu buttons while MovingPhone.isPaused is set, and
 * otherwise serves the win and fail panels. Progress comes from saved floats under the keys
 * TimeRating1 to TimeRating20, and a high enough value for the loaded scene makes the Next button
 * available. Each button reacts to touches: it grows slightly when a touch begins on it and runs
 * its action when the touch ends on it. Before any scene load the static win, fail and wheels
 * values are cleared, because static fields outlive LoadLevel.
 */
using UnityEngine;

/// <summary>
/// Because this class is named GUI and sits in the global namespace, it takes precedence over
/// UnityEngine.GUI for code there that writes plain GUI. All its work happens in Update with no
/// setup step, so the inspector fields must be assigned before the scene runs.
/// </summary>
public class GUI : MonoBehaviour
{
    /// <summary>
    /// Overlay for normal play. Update turns it off while the game is paused, won or failed, and
    /// back on otherwise.
    /// </summary>
    public GameObject gameplayGUI;

    /// <summary>
    /// Shown on a win only while HaveNext is set. A release over it loads the level after the one
    /// currently loaded.
    /// </summary>
    public GUITexture next;
    /// <summary>
    /// Each end-of-level action comes as a pair: a plain texture and a Fail texture. A release over
    /// either member runs the same action, and both members are rescaled together so they always
    /// show the same size.
    /// </summary>
    public GUITexture retry;
    public GUITexture retryFail;
    public GUITexture select;
    public GUITexture selectFail;
    public GUITexture moreGames;
    public GUITexture moreGamesFail;


    /// <summary>
    /// Pause-menu buttons, read only in frames where MovingPhone.isPaused is true.
    /// </summary>
    public GUITexture resume;
    public GUITexture pauseRetry;
    public GUITexture pauseSelect;

    public GUITexture pauseMoreGames;

    /// <summary>
    /// Becomes true once the loaded scene's saved rating beats its threshold. Update never sets it
    /// back to false, so it stays true for the rest of this component's life even if the saved
    /// rating later drops.
    /// </summary>
    private bool HaveNext;

    /// <summary>
    /// Order inside this method matters. The unlock check runs first so HaveNext is current before
    /// the win panel reads it. Among the several SetActive calls on gameplayGUI, the last one
    /// reached in a frame is the one that holds.
    /// </summary>
    void Update()
    {
        // Scene names are compared exactly, so only scenes named Level1 to Level20 can set
        // HaveNext. PlayerPrefs.GetFloat returns 0 for a key that was never saved, which keeps an
        // unplayed level's Next button hidden.
        if (Application.loadedLevelName == "Level1")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating1");
            // Strictly greater: a saved 40 leaves HaveNext false, while 40.5 sets it.
            if (rating > 40)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level2")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating2");
            // Level2 needs more than 80: a rating of 85 unlocks Next, while exactly 80 does not.
            if (rating > 80)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level3")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating3");
            // From Level3 up to Level20, every block uses the same cut-off of more than 100.
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level4")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating4");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level5")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating5");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level6")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating6");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level7")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating7");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level8")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating8");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level9")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating9");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level10")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating10");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level11")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating11");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level12")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating12");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level13")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating13");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level14")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating14");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level15")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating15");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level16")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating16");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level17")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating17");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level18")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating18");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level19")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating19");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        if (Application.loadedLevelName == "Level20")
        {
            float rating = PlayerPrefs.GetFloat("TimeRating20");
            if (rating > 100)
            {
                HaveNext = true;
            }
        }

        //MainGui
        if (MovingPhone.win == false && MovingPhone.fail == false && MovingPhone.isPaused == false)
        {
            // Normal play: the overlay is visible when nothing is won, failed or paused.
            gameplayGUI.SetActive(true);
        }

        if (MovingPhone.isPaused)
        {
            // Pause hides the overlay before the pause buttons are checked.
            gameplayGUI.SetActive(false);

            // Each current touch is tested against each pause button. A touch matches a button
            // when its phase is right and its screen position lies inside that button's
            // GUITexture.
            foreach (Touch touch in Input.touches)
            {
                // Ended and Began are different phases of one touch, so in any frame a touch meets
                // at most one of the two checks for a button.
                if (touch.phase == TouchPhase.Ended && resume.HitTest(touch.position))
                {
                    // Release restores the resting size of 0.42 by 0.16 after the pressed size of
                    // 0.43 by 0.17. Every button in this class uses these same two sizes.
                    resume.transform.localScale = new Vector3(0.42f, 0.16f, 0f);
                    // Plays the AudioSource attached to this GameObject through the legacy audio
                    // property.
                    audio.Play();
                    // Resume loads nothing and only sets MovingPhone.pauseNumbers back to 1. This
                    // class reads MovingPhone.isPaused but never writes it.
                    MovingPhone.pauseNumbers = 1;
                }

                // A press only changes the size. The action waits for the release, so a touch that
                // slides off the button before lifting runs nothing.
                if (touch.phase == TouchPhase.Began && resume.HitTest(touch.position))
                {
                    resume.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                }

                if (touch.phase == TouchPhase.Ended && pauseRetry.HitTest(touch.position))
                {
                    pauseRetry.transform.localScale = new Vector3(0.42f, 0.16f, 0f);

                    // Retry from the pause menu clears the same static state as the end-of-level
                    // Retry. It also sets MovingPhone.pauseNumbers back to 1 before reloading.
                    MovingPhone.wheels = 0;

                    // Both classes' flags are cleared because the win and fail checks below read
                    // either class.
                    MovingPhone.win = false;
                    MovingPhone.fail = false;
                    MovingWeb.win = false;
                    MovingWeb.fail = false;
                    MovingPhone.pauseNumbers = 1;

                    audio.Play();
                    // Scene index 22 is loaded without writing LoadingLevel, so whatever value
                    // that pref already holds is left in place.
                    Application.LoadLevel(22);
                }

                if (touch.phase == TouchPhase.Began && pauseRetry.HitTest(touch.position))
                {
                    pauseRetry.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                }

                if (touch.phase == TouchPhase.Ended && pauseSelect.HitTest(touch.position))
                {
                    pauseSelect.transform.localScale = new Vector3(0.42f, 0.16f, 0f);

                    MovingPhone.wheels = 0;

                    MovingPhone.win = false;
                    MovingPhone.fail = false;
                    MovingWeb.win = false;
                    MovingWeb.fail = false;
                    MovingPhone.pauseNumbers = 1;

                    audio.Play();
                    // Scene index 0 is the target of both this Select and the end-of-level Select.
                    Application.LoadLevel(0);
                }

                if (touch.phase == TouchPhase.Began && pauseSelect.HitTest(touch.position))
                {
                    pauseSelect.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                }

                if (touch.phase == TouchPhase.Ended && pauseMoreGames.HitTest(touch.position))
                {
                    pauseMoreGames.transform.localScale = new Vector3(0.42f, 0.16f, 0f);
                    // Opens an external page through the system's URL handler. No game state
                    // changes here, so the pause stays in effect.
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=BrisaTec.com");

                    audio.Play();
                }

                // Same press feedback as the other pause buttons.
                if (touch.phase == TouchPhase.Began && pauseMoreGames.HitTest(touch.position))
                {
                    pauseMoreGames.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                }

            }


        }
        else
        {
            // Unpaused frames switch the overlay on here. On a win or fail, the blocks below
            // switch it off again later in the same frame, and that later call is the one that
            // holds.
            gameplayGUI.SetActive(true);
        }

        // The end panels are served only while not paused, so a touch cannot reach a pause button
        // and a win or fail button in the same frame.
        if (MovingPhone.isPaused == false)
        {

            // A win reported by either MovingPhone or MovingWeb counts.
            if (MovingPhone.win == true || MovingWeb.win == true)
            {
                gameplayGUI.SetActive(false);

                if (HaveNext)
                {
                    // This runs on every frame of a win while HaveNext holds, not just once.
                    next.gameObject.SetActive(true);

                    // Next is tested against touches only in frames where it is shown.
                    foreach (Touch touch in Input.touches)
                    {
                        // On release, the branch for the loaded scene name runs: it clears the
                        // shared statics, writes the following level's name to the LoadingLevel
                        // pref and loads scene index 22. Example: in Level7 with TimeRating7 at
                        // 120, LoadingLevel becomes Level8 before the load.
                        if (touch.phase == TouchPhase.Ended && next.HitTest(touch.position))
                        {
                            next.transform.localScale = new Vector3(0.42f, 0.16f, 0f);

                            if (Application.loadedLevelName == "Level1")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating1");
                                // Any rating that set HaveNext also passes here, because more than
                                // 40 implies at least 40. Likewise, more than 80 passes Level2's
                                // check of 60, and more than 100 passes the later levels' check of
                                // 100.
                                if (rating >= 40)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    // Saved before LoadLevel so the name is already stored when
                                    // the next scene starts.
                                    PlayerPrefs.SetString("LoadingLevel", "Level2");
                                    Application.LoadLevel(22);
                                }
                            }

                            // Each branch tests a different name, so at most one of them acts for
                            // a given scene.
                            if (Application.loadedLevelName == "Level2")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating2");
                                if (rating >= 60)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level3");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level3")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating3");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level4");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level4")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating4");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level5");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level5")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating5");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level6");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level6")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating6");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level7");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level7")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating7");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level8");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level8")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating8");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level9");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level9")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating9");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level10");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level10")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating10");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level11");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level11")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating11");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level12");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level12")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating12");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level13");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level13")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating13");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level14");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level14")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating14");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level15");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level15")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating15");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level16");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level16")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating16");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level17");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level17")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating17");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level18");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level18")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating18");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level19");
                                    Application.LoadLevel(22);
                                }
                            }

                            if (Application.loadedLevelName == "Level19")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating19");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    PlayerPrefs.SetString("LoadingLevel", "Level20");
                                    Application.LoadLevel(22);
                                }
                            }

                            // Level20 has no following level: this branch returns to scene 0 and
                            // leaves LoadingLevel unchanged.
                            if (Application.loadedLevelName == "Level20")
                            {
                                float rating = PlayerPrefs.GetFloat("TimeRating20");
                                if (rating >= 100)
                                {
                                    MovingPhone.wheels = 0;

                                    MovingPhone.win = false;
                                    MovingPhone.fail = false;
                                    MovingWeb.win = false;
                                    MovingWeb.fail = false;
                                    Application.LoadLevel(0);
                                }
                            }

                            // Played after the branch for the level has issued its load.
                            audio.Play();
                        }

                        if (touch.phase == TouchPhase.Began && next.HitTest(touch.position))
                        {
                            next.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                        }

                    }
                }

                // Without the rating, the win panel hides Next, which leaves Retry, Select and the
                // external link as the buttons that still act.
                if (HaveNext == false)
                {
                    next.gameObject.SetActive(false);
                }
            }

            // This is true on a win as well as on a fail, so on a win both this block and the Next
            // block above handle the same touches in one frame.
            if (MovingPhone.win == true || MovingWeb.win == true || MovingWeb.fail == true || MovingPhone.fail == true)
            {
                // Repeats the overlay hide so that a fail, which skips the win block above, also
                // hides it.
                gameplayGUI.SetActive(false);

                foreach (Touch touch in Input.touches)
                {
                    // A release over either retry texture counts as one Retry.
                    if ((touch.phase == TouchPhase.Ended && retry.HitTest(touch.position)) ||
                        (touch.phase == TouchPhase.Ended && retryFail.HitTest(touch.position)))
                    {
                        // Both members are reset so the pair stays at the same size.
                        retry.transform.localScale = new Vector3(0.42f, 0.16f, 0f);
                        retryFail.transform.localScale = new Vector3(0.42f, 0.16f, 0f);

                        // Static flags outlive LoadLevel, so they are cleared first. Otherwise
                        // they would still read as won or failed after the reload.
                        MovingPhone.wheels = 0;

                        MovingPhone.win = false;
                        MovingPhone.fail = false;
                        MovingWeb.win = false;
                        MovingWeb.fail = false;

                        audio.Play();
                        // Reloads through scene 22 without writing LoadingLevel. Unlike the pause
                        // Retry, it leaves MovingPhone.pauseNumbers untouched.
                        Application.LoadLevel(22);
                    }

                    if ((touch.phase == TouchPhase.Began && retry.HitTest(touch.position)) ||
                        (touch.phase == TouchPhase.Began && retryFail.HitTest(touch.position)))
                    {
                        retry.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                        retryFail.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                    }

                    if ((touch.phase == TouchPhase.Ended && select.HitTest(touch.position)) ||
                        (touch.phase == TouchPhase.Ended && selectFail.HitTest(touch.position)))
                    {
                        select.transform.localScale = new Vector3(0.42f, 0.16f, 0f);
                        selectFail.transform.localScale = new Vector3(0.42f, 0.16f, 0f);

                        MovingPhone.wheels = 0;

                        MovingPhone.win = false;
                        MovingPhone.fail = false;
                        MovingWeb.win = false;
                        MovingWeb.fail = false;

                        audio.Play();
                        // Clears the same statics before returning to scene index 0.
                        Application.LoadLevel(0);
                    }

                    if ((touch.phase == TouchPhase.Began && select.HitTest(touch.position)) ||
                        (touch.phase == TouchPhase.Began && selectFail.HitTest(touch.position)))
                    {
                        select.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                        selectFail.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                    }

                    if ((touch.phase == TouchPhase.Ended && moreGames.HitTest(touch.position)) ||
                        (touch.phase == TouchPhase.Ended && moreGamesFail.HitTest(touch.position)))
                    {
                        // Opens the same external page as the pause menu. The link opens first,
                        // then the pair is resized and the sound plays, with no game state
                        // changed.
                        Application.OpenURL("https://play.google.com/store/apps/developer?id=BrisaTec.com");
                        moreGames.transform.localScale = new Vector3(0.42f, 0.16f, 0f);
                        moreGamesFail.transform.localScale = new Vector3(0.42f, 0.16f, 0f);

                        audio.Play();
                    }

                    if ((touch.phase == TouchPhase.Began && moreGames.HitTest(touch.position)) ||
                        (touch.phase == TouchPhase.Began && moreGamesFail.HitTest(touch.position)))
                    {
                        moreGames.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                        moreGamesFail.transform.localScale = new Vector3(0.43f, 0.17f, 0f);
                    }
                }
            }
        }
    }
}
