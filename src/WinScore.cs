/*
 * Each frame, shows the rounded MovingPhone.time in a GUIText and picks one of four textures for
 * the current scene's level image from a saved float in PlayerPrefs. Update compares the loaded
 * scene name with "Level1" through "Level20", and the block that matches reads the key
 * "TimeRating" followed by that level number. That block shows level_N_0 for a value of exactly 0
 * and level_N_1, _2 or _3 for rising ranges whose limits differ between levels. Nothing is cached,
 * so the saved value is read and the texture is set again on every frame. A value outside every
 * range leaves the last texture in place. The static MovingPhone.time, win and fail values are
 * shared state that is only read here.
 */
using UnityEngine;

/// <summary>
/// Unity calls Update once per frame while this component is enabled. Both timer and level must be
/// set in the inspector, because Update uses them without any null check.
/// </summary>
public class WinScore : MonoBehaviour {

	/// <summary>
	/// Display target for the chosen rating texture. The code reaches it through the guiTexture
	/// shortcut, which returns the GUITexture component on the same GameObject.
	/// </summary>
	public GUITexture level;
    /// <summary>
    /// Each level has four textures, named level_N_R. R is 0 for a saved value of exactly 0, which
    /// also covers a missing key because PlayerPrefs.GetFloat then returns 0. R is 1, 2 or 3 for
    /// the low, middle and high ranges tested in Update. Each level block uses only its own four,
    /// so levels 1 to 20 need 80 assignments.
    /// </summary>
    public Texture2D level_1_0;
    public Texture2D level_1_1;
    public Texture2D level_1_2;
    public Texture2D level_1_3;
    public Texture2D level_2_0;
    public Texture2D level_2_1;
    public Texture2D level_2_2;
    public Texture2D level_2_3;
    public Texture2D level_3_0;
    public Texture2D level_3_1;
    public Texture2D level_3_2;
    public Texture2D level_3_3;
    public Texture2D level_4_0;
    public Texture2D level_4_1;
    public Texture2D level_4_2;
    public Texture2D level_4_3;
    public Texture2D level_5_0;
    public Texture2D level_5_1;
    public Texture2D level_5_2;
    public Texture2D level_5_3;
    public Texture2D level_6_0;
    public Texture2D level_6_1;
    public Texture2D level_6_2;
    public Texture2D level_6_3;
    public Texture2D level_7_0;
    public Texture2D level_7_1;
    public Texture2D level_7_2;
    public Texture2D level_7_3;
    public Texture2D level_8_0;
    public Texture2D level_8_1;
    public Texture2D level_8_2;
    public Texture2D level_8_3;
    public Texture2D level_9_0;
    public Texture2D level_9_1;
    public Texture2D level_9_2;
    public Texture2D level_9_3;
    public Texture2D level_10_0;
    public Texture2D level_10_1;
    public Texture2D level_10_2;
    public Texture2D level_10_3;
    public Texture2D level_11_0;
    public Texture2D level_11_1;
    public Texture2D level_11_2;
    public Texture2D level_11_3;
    public Texture2D level_12_0;
    public Texture2D level_12_1;
    public Texture2D level_12_2;
    public Texture2D level_12_3;
    public Texture2D level_13_0;
    public Texture2D level_13_1;
    public Texture2D level_13_2;
    public Texture2D level_13_3;
    public Texture2D level_14_0;
    public Texture2D level_14_1;
    public Texture2D level_14_2;
    public Texture2D level_14_3;
    public Texture2D level_15_0;
    public Texture2D level_15_1;
    public Texture2D level_15_2;
    public Texture2D level_15_3;
    public Texture2D level_16_0;
    public Texture2D level_16_1;
    public Texture2D level_16_2;
    public Texture2D level_16_3;
    public Texture2D level_17_0;
    public Texture2D level_17_1;
    public Texture2D level_17_2;
    public Texture2D level_17_3;
    public Texture2D level_18_0;
    public Texture2D level_18_1;
    public Texture2D level_18_2;
    public Texture2D level_18_3;
    public Texture2D level_19_0;
    public Texture2D level_19_1;
    public Texture2D level_19_2;
    public Texture2D level_19_3;
    /// <summary>
    /// This is the last level's set. A new level needs four more fields like these and another
    /// block at the end of Update, with its own PlayerPrefs key.
    /// </summary>
    public Texture2D level_20_0;
    public Texture2D level_20_1;
    public Texture2D level_20_2;
    public Texture2D level_20_3;

	public float time;
	/// <summary>
	/// Update rewrites this GUIText on every frame from MovingPhone.time, even in scenes that match
	/// no level block.
	/// </summary>
	public GUIText timer;

	/// <summary>
	/// Starts false. The first frame in which neither MovingPhone.win nor MovingPhone.fail is set
	/// turns it true, and the level blocks never set it back.
	/// </summary>
	private bool didTime = false;

    //Updates the timer and the rating as well.
    void Update()
    {
        // The "0" format rounds to a whole number, so 12.6 shows as 13.
        timer.text = MovingPhone.time.ToString("0");
        // Level 1 has its own limits: 0 gives level_1_0, (0, 10) gives level_1_1, [10, 40) gives
        // level_1_2 and [40, 58) gives level_1_3. The four ifs are separate rather than chained,
        // so each one is tested every frame. Their ranges don't overlap here, so at most one
        // assignment runs. A value of 58 or more, or below 0, matches none of them, and the
        // texture set earlier stays.
        if (Application.loadedLevelName == "Level1")
        {
            // Only one scene name can match, so this guard runs at most once per frame. After the
            // first qualifying frame, didTime is true and the test fails.
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            // GetFloat is called again for every comparison. A missing key and a saved 0 both read
            // as 0 and select level_1_0.
            if (PlayerPrefs.GetFloat("TimeRating1") == 0)
            {
                level.guiTexture.texture = level_1_0;
            }
            // For example, a saved 45.2 passes this test (45.2 >= 40 and < 58) and fails the other
            // three, so level_1_3 is shown. The boundary value 40 belongs to this range, not to
            // the middle one.
            if (PlayerPrefs.GetFloat("TimeRating1") >= 40 && PlayerPrefs.GetFloat("TimeRating1") < 58)
            {
                level.guiTexture.texture = level_1_3;
            }
            // The lower bound is inclusive, so a saved 10 shows level_1_2, while 9.99 falls
            // through to the next test.
            if (PlayerPrefs.GetFloat("TimeRating1") < 40 && PlayerPrefs.GetFloat("TimeRating1") >= 10)
            {
                level.guiTexture.texture = level_1_2;
            }
            // The strict > 0 keeps 0 out of this range, so this case and the == 0 case never both
            // match.
            if (PlayerPrefs.GetFloat("TimeRating1") < 10 && PlayerPrefs.GetFloat("TimeRating1") > 0)
            {
                level.guiTexture.texture = level_1_1;
            }
        }
        // Level 2 uses wider limits: (0, 30) gives level_2_1, [30, 60) gives level_2_2 and [60,
        // 119) gives level_2_3. For example, a saved 75 shows level_2_3. A value of 119 or more
        // matches no branch and leaves the previous texture.
        if (Application.loadedLevelName == "Level2")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating2") == 0)
            {
                level.guiTexture.texture = level_2_0;
            }
            // The upper bound is exclusive, so 118.9 still shows level_2_3.
            if (PlayerPrefs.GetFloat("TimeRating2") >= 60 && PlayerPrefs.GetFloat("TimeRating2") < 119)
            {
                level.guiTexture.texture = level_2_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating2") < 60 && PlayerPrefs.GetFloat("TimeRating2") >= 30)
            {
                level.guiTexture.texture = level_2_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating2") < 30 && PlayerPrefs.GetFloat("TimeRating2") > 0)
            {
                level.guiTexture.texture = level_2_1;
            }
        }
        // Levels 3 through 10 all share these limits: (0, 50) gives _1, [50, 100) gives _2 and
        // [100, 139) gives _3. A saved 120 here shows level_3_3, while 139 or more shows nothing
        // new.
        if (Application.loadedLevelName == "Level3")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating3") == 0)
            {
                level.guiTexture.texture = level_3_0;
            }
            // The bound 100 is inclusive, so exactly 100 shows level_3_3 rather than level_3_2.
            if (PlayerPrefs.GetFloat("TimeRating3") >= 100 && PlayerPrefs.GetFloat("TimeRating3") < 139)
            {
                level.guiTexture.texture = level_3_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating3") < 100 && PlayerPrefs.GetFloat("TimeRating3") >= 50)
            {
                level.guiTexture.texture = level_3_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating3") < 50 && PlayerPrefs.GetFloat("TimeRating3") > 0)
            {
                level.guiTexture.texture = level_3_1;
            }
        }
        // Level 4 uses the Level 3 limits with TimeRating4. A saved 50 shows level_4_2, because
        // the middle range includes its lower bound.
        if (Application.loadedLevelName == "Level4")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating4") == 0)
            {
                level.guiTexture.texture = level_4_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating4") >= 100 && PlayerPrefs.GetFloat("TimeRating4") < 139)
            {
                level.guiTexture.texture = level_4_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating4") < 100 && PlayerPrefs.GetFloat("TimeRating4") >= 50)
            {
                level.guiTexture.texture = level_4_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating4") < 50 && PlayerPrefs.GetFloat("TimeRating4") > 0)
            {
                level.guiTexture.texture = level_4_1;
            }
        }
        // Level 5 repeats the 50/100/139 limits with TimeRating5. A saved 0.5 is above zero and
        // below 50, so level_5_1 is shown.
        if (Application.loadedLevelName == "Level5")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating5") == 0)
            {
                level.guiTexture.texture = level_5_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating5") >= 100 && PlayerPrefs.GetFloat("TimeRating5") < 139)
            {
                level.guiTexture.texture = level_5_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating5") < 100 && PlayerPrefs.GetFloat("TimeRating5") >= 50)
            {
                level.guiTexture.texture = level_5_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating5") < 50 && PlayerPrefs.GetFloat("TimeRating5") > 0)
            {
                level.guiTexture.texture = level_5_1;
            }
        }
        // Level 6 uses the same limits, so a saved 99.9 shows level_6_2 and a saved 100 shows
        // level_6_3.
        if (Application.loadedLevelName == "Level6")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating6") == 0)
            {
                level.guiTexture.texture = level_6_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating6") >= 100 && PlayerPrefs.GetFloat("TimeRating6") < 139)
            {
                level.guiTexture.texture = level_6_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating6") < 100 && PlayerPrefs.GetFloat("TimeRating6") >= 50)
            {
                level.guiTexture.texture = level_6_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating6") < 50 && PlayerPrefs.GetFloat("TimeRating6") > 0)
            {
                level.guiTexture.texture = level_6_1;
            }
        }
        // Level 7 follows the same pattern with TimeRating7. Negative saved values match none of
        // the four tests.
        if (Application.loadedLevelName == "Level7")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating7") == 0)
            {
                level.guiTexture.texture = level_7_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating7") >= 100 && PlayerPrefs.GetFloat("TimeRating7") < 139)
            {
                level.guiTexture.texture = level_7_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating7") < 100 && PlayerPrefs.GetFloat("TimeRating7") >= 50)
            {
                level.guiTexture.texture = level_7_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating7") < 50 && PlayerPrefs.GetFloat("TimeRating7") > 0)
            {
                level.guiTexture.texture = level_7_1;
            }
        }
        // Level 8 uses the same three ranges. Each test calls PlayerPrefs.GetFloat again, but
        // within one frame every call reads the same saved value.
        if (Application.loadedLevelName == "Level8")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating8") == 0)
            {
                level.guiTexture.texture = level_8_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating8") >= 100 && PlayerPrefs.GetFloat("TimeRating8") < 139)
            {
                level.guiTexture.texture = level_8_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating8") < 100 && PlayerPrefs.GetFloat("TimeRating8") >= 50)
            {
                level.guiTexture.texture = level_8_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating8") < 50 && PlayerPrefs.GetFloat("TimeRating8") > 0)
            {
                level.guiTexture.texture = level_8_1;
            }
        }
        // Level 9 uses the same limits. A saved 138.5 is still under 139 and shows level_9_3.
        if (Application.loadedLevelName == "Level9")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating9") == 0)
            {
                level.guiTexture.texture = level_9_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating9") >= 100 && PlayerPrefs.GetFloat("TimeRating9") < 139)
            {
                level.guiTexture.texture = level_9_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating9") < 100 && PlayerPrefs.GetFloat("TimeRating9") >= 50)
            {
                level.guiTexture.texture = level_9_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating9") < 50 && PlayerPrefs.GetFloat("TimeRating9") > 0)
            {
                level.guiTexture.texture = level_9_1;
            }
        }
        // Level 10 is the last level that caps the top range at 139. From Level 11 onward, the cap
        // is 159.
        if (Application.loadedLevelName == "Level10")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating10") == 0)
            {
                level.guiTexture.texture = level_10_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating10") >= 100 && PlayerPrefs.GetFloat("TimeRating10") < 139)
            {
                level.guiTexture.texture = level_10_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating10") < 100 && PlayerPrefs.GetFloat("TimeRating10") >= 50)
            {
                level.guiTexture.texture = level_10_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating10") < 50 && PlayerPrefs.GetFloat("TimeRating10") > 0)
            {
                level.guiTexture.texture = level_10_1;
            }
        }
        // From Level 11 onward, the top range widens to [100, 159). A saved 145 shows level_11_3
        // here, while the same value on Levels 3 to 10 matches no branch.
        if (Application.loadedLevelName == "Level11")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating11") == 0)
            {
                level.guiTexture.texture = level_11_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating11") >= 100 && PlayerPrefs.GetFloat("TimeRating11") < 159)
            {
                level.guiTexture.texture = level_11_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating11") < 100 && PlayerPrefs.GetFloat("TimeRating11") >= 50)
            {
                level.guiTexture.texture = level_11_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating11") < 50 && PlayerPrefs.GetFloat("TimeRating11") > 0)
            {
                level.guiTexture.texture = level_11_1;
            }
        }
        // Level 12's top test starts at 50 instead of 100, so it overlaps the middle range. For a
        // saved 75, the level_12_3 assignment and then the level_12_2 assignment both run in the
        // same frame, and the later one is what stays. As a result, only [100, 159) ends on
        // level_12_3.
        if (Application.loadedLevelName == "Level12")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating12") == 0)
            {
                level.guiTexture.texture = level_12_0;
            }
            // The order of assignments within a frame decides the result here. Moving this block
            // below the middle-range test would make 75 end on level_12_3.
            if (PlayerPrefs.GetFloat("TimeRating12") >= 50 && PlayerPrefs.GetFloat("TimeRating12") < 159)
            {
                level.guiTexture.texture = level_12_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating12") < 100 && PlayerPrefs.GetFloat("TimeRating12") >= 50)
            {
                level.guiTexture.texture = level_12_2;
            }
            // Values in (0, 50) reach only this branch, because the overlapping top test starts
            // exactly at 50.
            if (PlayerPrefs.GetFloat("TimeRating12") < 50 && PlayerPrefs.GetFloat("TimeRating12") > 0)
            {
                level.guiTexture.texture = level_12_1;
            }
        }
        // Level 13 returns to the Level 11 limits: (0, 50), [50, 100) and [100, 159), read from
        // TimeRating13.
        if (Application.loadedLevelName == "Level13")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating13") == 0)
            {
                level.guiTexture.texture = level_13_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating13") >= 100 && PlayerPrefs.GetFloat("TimeRating13") < 159)
            {
                level.guiTexture.texture = level_13_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating13") < 100 && PlayerPrefs.GetFloat("TimeRating13") >= 50)
            {
                level.guiTexture.texture = level_13_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating13") < 50 && PlayerPrefs.GetFloat("TimeRating13") > 0)
            {
                level.guiTexture.texture = level_13_1;
            }
        }
        // Level 14 uses the same limits. A saved 158 shows level_14_3, and 159 matches nothing.
        if (Application.loadedLevelName == "Level14")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating14") == 0)
            {
                level.guiTexture.texture = level_14_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating14") >= 100 && PlayerPrefs.GetFloat("TimeRating14") < 159)
            {
                level.guiTexture.texture = level_14_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating14") < 100 && PlayerPrefs.GetFloat("TimeRating14") >= 50)
            {
                level.guiTexture.texture = level_14_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating14") < 50 && PlayerPrefs.GetFloat("TimeRating14") > 0)
            {
                level.guiTexture.texture = level_14_1;
            }
        }
        // Level 15 reads TimeRating15 with the same 50/100/159 ranges. A saved 25 shows
        // level_15_1.
        if (Application.loadedLevelName == "Level15")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating15") == 0)
            {
                level.guiTexture.texture = level_15_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating15") >= 100 && PlayerPrefs.GetFloat("TimeRating15") < 159)
            {
                level.guiTexture.texture = level_15_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating15") < 100 && PlayerPrefs.GetFloat("TimeRating15") >= 50)
            {
                level.guiTexture.texture = level_15_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating15") < 50 && PlayerPrefs.GetFloat("TimeRating15") > 0)
            {
                level.guiTexture.texture = level_15_1;
            }
        }
        // Level 16 uses the same limits, and exactly 50 shows level_16_2.
        if (Application.loadedLevelName == "Level16")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating16") == 0)
            {
                level.guiTexture.texture = level_16_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating16") >= 100 && PlayerPrefs.GetFloat("TimeRating16") < 159)
            {
                level.guiTexture.texture = level_16_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating16") < 100 && PlayerPrefs.GetFloat("TimeRating16") >= 50)
            {
                level.guiTexture.texture = level_16_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating16") < 50 && PlayerPrefs.GetFloat("TimeRating16") > 0)
            {
                level.guiTexture.texture = level_16_1;
            }
        }
        // Level 17 follows the same pattern. Only this block's key and textures differ from the
        // Level 16 block.
        if (Application.loadedLevelName == "Level17")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating17") == 0)
            {
                level.guiTexture.texture = level_17_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating17") >= 100 && PlayerPrefs.GetFloat("TimeRating17") < 159)
            {
                level.guiTexture.texture = level_17_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating17") < 100 && PlayerPrefs.GetFloat("TimeRating17") >= 50)
            {
                level.guiTexture.texture = level_17_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating17") < 50 && PlayerPrefs.GetFloat("TimeRating17") > 0)
            {
                level.guiTexture.texture = level_17_1;
            }
        }
        // Level 18 uses the same ranges. A saved 0 or a missing TimeRating18 key shows level_18_0.
        if (Application.loadedLevelName == "Level18")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating18") == 0)
            {
                level.guiTexture.texture = level_18_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating18") >= 100 && PlayerPrefs.GetFloat("TimeRating18") < 159)
            {
                level.guiTexture.texture = level_18_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating18") < 100 && PlayerPrefs.GetFloat("TimeRating18") >= 50)
            {
                level.guiTexture.texture = level_18_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating18") < 50 && PlayerPrefs.GetFloat("TimeRating18") > 0)
            {
                level.guiTexture.texture = level_18_1;
            }
        }
        // Level 19 repeats the limits with TimeRating19. A saved 100 shows level_19_3.
        if (Application.loadedLevelName == "Level19")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            if (PlayerPrefs.GetFloat("TimeRating19") == 0)
            {
                level.guiTexture.texture = level_19_0;
            }
            if (PlayerPrefs.GetFloat("TimeRating19") >= 100 && PlayerPrefs.GetFloat("TimeRating19") < 159)
            {
                level.guiTexture.texture = level_19_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating19") < 100 && PlayerPrefs.GetFloat("TimeRating19") >= 50)
            {
                level.guiTexture.texture = level_19_2;
            }
            if (PlayerPrefs.GetFloat("TimeRating19") < 50 && PlayerPrefs.GetFloat("TimeRating19") > 0)
            {
                level.guiTexture.texture = level_19_1;
            }
        }
        // Level 20 is the last scene name checked. Any other scene name, such as a menu, skips
        // every block, and only the timer text is updated.
        if (Application.loadedLevelName == "Level20")
        {
            if (didTime == false && MovingPhone.win == false && MovingPhone.fail == false)
            {
                didTime = true;
            }
            // This check comes first, but it has no else. The three range tests that follow still
            // run, and each one rejects 0.
            if (PlayerPrefs.GetFloat("TimeRating20") == 0)
            {
                level.guiTexture.texture = level_20_0;
            }
            // A saved 130.7 passes only this test and shows level_20_3.
            if (PlayerPrefs.GetFloat("TimeRating20") >= 100 && PlayerPrefs.GetFloat("TimeRating20") < 159)
            {
                level.guiTexture.texture = level_20_3;
            }
            if (PlayerPrefs.GetFloat("TimeRating20") < 100 && PlayerPrefs.GetFloat("TimeRating20") >= 50)
            {
                level.guiTexture.texture = level_20_2;
            }
            // This is the last assignment in Update. If nothing in this block matched, level keeps
            // whatever texture it had before the frame.
            if (PlayerPrefs.GetFloat("TimeRating20") < 50 && PlayerPrefs.GetFloat("TimeRating20") > 0)
            {
                level.guiTexture.texture = level_20_1;
            }
        }
    }
}
