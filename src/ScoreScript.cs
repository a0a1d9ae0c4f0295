/*
 * Every frame, the saved rating for each of twenty levels is read from PlayerPrefs, and one of
 * four textures is chosen for that level's GUITexture. GettingScore copies the stored floats into
 * the CurrentScorePoints fields. StatingScore then maps each value to a texture by range. Levels
 * are chained: level N+1's display is only updated once level N's rating has reached its top band,
 * which sets a can flag that the later blocks read in the same pass. The flags are never cleared,
 * so an unlock lasts for the life of the component.
 */
using UnityEngine;

/// <summary>
/// Each level has one GUITexture display and four candidate textures with suffixes _0 to _3. _0 is
/// for a rating of exactly 0, _1 for the lowest positive band, _2 for the middle band, and _3 for
/// the top band, which also unlocks the next level.
/// </summary>
public class ScoreScript : MonoBehaviour {
	
	
	/// <summary>
	/// Level 1's display is the only one updated unconditionally; its four textures below are
	/// assigned to it by StatingScore according to the rating band.
	/// </summary>
	public GUITexture Level1Display;
	/// <summary>
	/// The textures are assigned in the Inspector. The same _0 to _3 pattern repeats for every
	/// level down to level 20.
	/// </summary>
	public Texture2D level_1_0;
	public Texture2D level_1_1;
	public Texture2D level_1_2;
	public Texture2D level_1_3;
	
	public GUITexture Level2Display;
	public Texture2D level_2_0;
	public Texture2D level_2_1;
	public Texture2D level_2_2;
	public Texture2D level_2_3;
	
	
	public GUITexture Level3Display;
	public Texture2D level_3_0;
	public Texture2D level_3_1;
	public Texture2D level_3_2;
	public Texture2D level_3_3;
	
	public GUITexture Level4Display;
	public Texture2D level_4_0;
	public Texture2D level_4_1;
	public Texture2D level_4_2;
	public Texture2D level_4_3;
	
	public GUITexture Level5Display;
	public Texture2D level_5_0;
	public Texture2D level_5_1;
	public Texture2D level_5_2;
	public Texture2D level_5_3;
	
	public GUITexture Level6Display;
	public Texture2D level_6_0;
	public Texture2D level_6_1;
	public Texture2D level_6_2;
	public Texture2D level_6_3;
	
	public GUITexture Level7Display;
	public Texture2D level_7_0;
	public Texture2D level_7_1;
	public Texture2D level_7_2;
	public Texture2D level_7_3;
	
	public GUITexture Level8Display;
	public Texture2D level_8_0;
	public Texture2D level_8_1;
	public Texture2D level_8_2;
	public Texture2D level_8_3;
	
	public GUITexture Level9Display;
	public Texture2D level_9_0;
	public Texture2D level_9_1;
	public Texture2D level_9_2;
	public Texture2D level_9_3;
	
	public GUITexture Level10Display;
	public Texture2D level_10_0;
	public Texture2D level_10_1;
	public Texture2D level_10_2;
	public Texture2D level_10_3;
	
	public GUITexture Level11Display;
	public Texture2D level_11_0;
	public Texture2D level_11_1;
	public Texture2D level_11_2;
	public Texture2D level_11_3;
	
	public GUITexture Level12Display;
	public Texture2D level_12_0;
	public Texture2D level_12_1;
	public Texture2D level_12_2;
	public Texture2D level_12_3;
	
	public GUITexture Level13Display;
	public Texture2D level_13_0;
	public Texture2D level_13_1;
	public Texture2D level_13_2;
	public Texture2D level_13_3;
	
	public GUITexture Level14Display;
	public Texture2D level_14_0;
	public Texture2D level_14_1;
	public Texture2D level_14_2;
	public Texture2D level_14_3;
	
	public GUITexture Level15Display;
	public Texture2D level_15_0;
	public Texture2D level_15_1;
	public Texture2D level_15_2;
	public Texture2D level_15_3;
	
	public GUITexture Level16Display;
	public Texture2D level_16_0;
	public Texture2D level_16_1;
	public Texture2D level_16_2;
	public Texture2D level_16_3;
	
	public GUITexture Level17Display;
	public Texture2D level_17_0;
	public Texture2D level_17_1;
	public Texture2D level_17_2;
	public Texture2D level_17_3;
	
	public GUITexture Level18Display;
	public Texture2D level_18_0;
	public Texture2D level_18_1;
	public Texture2D level_18_2;
	public Texture2D level_18_3;
	
	public GUITexture Level19Display;
	public Texture2D level_19_0;
	public Texture2D level_19_1;
	public Texture2D level_19_2;
	public Texture2D level_19_3;
	
	public GUITexture Level20Display;
	public Texture2D level_20_0;
	public Texture2D level_20_1;
	public Texture2D level_20_2;
	public Texture2D level_20_3;
	
	
	/// <summary>
	/// These hold copies of the saved ratings and are overwritten on every frame by GettingScore.
	/// Field n holds the value of PlayerPrefs key TimeRatingn.
	/// </summary>
	private float CurrentScorePoints1;
	private float CurrentScorePoints2;
	private float CurrentScorePoints3;
	private float CurrentScorePoints4;
	private float CurrentScorePoints5;
	private float CurrentScorePoints6;
	private float CurrentScorePoints7;
	private float CurrentScorePoints8;
	private float CurrentScorePoints9;
	private float CurrentScorePoints10;
	private float CurrentScorePoints11;
	private float CurrentScorePoints12;
	private float CurrentScorePoints13;
	private float CurrentScorePoints14;
	private float CurrentScorePoints15;
	private float CurrentScorePoints16;
	private float CurrentScorePoints17;
	private float CurrentScorePoints18;
	private float CurrentScorePoints19;
	private float CurrentScorePoints20;
	
	/// <summary>
	/// These are unlock flags: canTwo gates the level 2 block, canThree gates level 3, and so on up
	/// to canTwenty. Each flag is set true only when the previous level's rating is in its top
	/// band, and nothing sets it back to false. A later drop in that rating therefore does not lock
	/// the level again.
	/// </summary>
	bool canTwo;
	bool canThree;
	bool canFour;
	bool canFive;
	bool canSix;
	bool canSeven;
	bool canEight;
	bool canNine;
	bool canTen;
	bool canEleven;
	bool canThirteen;
	bool canTwelve;
	bool canFourteen;
	bool canFifteen;
	bool canSixteen;
	bool canSeventeen;
	bool canEighteen;
	bool canNineteen;
	bool canTwenty;
	
	
	/// <summary>
	/// The order matters: reading must come first so that StatingScore chooses textures from the
	/// ratings loaded in this same frame.
	/// </summary>
	void Update() {
		GettingScore();
		StatingScore();
	}
	
	/// <summary>
	/// PlayerPrefs.GetFloat returns 0 for a key that has never been saved, so an unplayed level
	/// reads as 0 and gets its _0 texture. The keys are read again every frame, so a rating saved
	/// elsewhere shows up on the next Update.
	/// </summary>
	void GettingScore() {
		CurrentScorePoints1 = PlayerPrefs.GetFloat("TimeRating1");
		CurrentScorePoints2 = PlayerPrefs.GetFloat("TimeRating2");
		CurrentScorePoints3 = PlayerPrefs.GetFloat("TimeRating3");
		CurrentScorePoints4 = PlayerPrefs.GetFloat("TimeRating4");
		CurrentScorePoints5 = PlayerPrefs.GetFloat("TimeRating5");
		CurrentScorePoints6 = PlayerPrefs.GetFloat("TimeRating6");
		CurrentScorePoints7 = PlayerPrefs.GetFloat("TimeRating7");
		CurrentScorePoints8 = PlayerPrefs.GetFloat("TimeRating8");
		CurrentScorePoints9 = PlayerPrefs.GetFloat("TimeRating9");
		CurrentScorePoints10 = PlayerPrefs.GetFloat("TimeRating10");
		CurrentScorePoints11 = PlayerPrefs.GetFloat("TimeRating11");
		CurrentScorePoints12 = PlayerPrefs.GetFloat("TimeRating12");
		CurrentScorePoints13 = PlayerPrefs.GetFloat("TimeRating13");
		CurrentScorePoints14 = PlayerPrefs.GetFloat("TimeRating14");
		CurrentScorePoints15 = PlayerPrefs.GetFloat("TimeRating15");
		CurrentScorePoints16 = PlayerPrefs.GetFloat("TimeRating16");
		CurrentScorePoints17 = PlayerPrefs.GetFloat("TimeRating17");
		CurrentScorePoints18 = PlayerPrefs.GetFloat("TimeRating18");
		CurrentScorePoints19 = PlayerPrefs.GetFloat("TimeRating19");
		CurrentScorePoints20 = PlayerPrefs.GetFloat("TimeRating20");
		
	}
	
	/// <summary>
	/// Each rating is matched with separate if statements rather than else-if. The bands within a
	/// level do not overlap, so at most one branch matches per level. A value that matches no
	/// branch, whether negative or at or above the top band's upper limit, leaves that display's
	/// current texture unchanged and sets no flag.
	/// </summary>
	void StatingScore() {
		// Level 1 bands: 0 gives level_1_0, values above 0 and below 10 give _1, 10 up to but not
		// including 40 give _2, and 40 up to but not including 58 give _3 and set canTwo. For
		// example, a rating of 25 fails the first two tests and matches the 10 to 40 band, so
		// level_1_2 is shown. A rating of 58 or more matches nothing.
		if(CurrentScorePoints1 == 0) {
			Level1Display.guiTexture.texture = level_1_0;
		}
		if(CurrentScorePoints1 >= 40 && CurrentScorePoints1 < 58) {
			Level1Display.guiTexture.texture = level_1_3;
			canTwo = true;
		}
		if(CurrentScorePoints1 < 40 && CurrentScorePoints1 >= 10) {
			Level1Display.guiTexture.texture = level_1_2;
		}
		if(CurrentScorePoints1 < 10 && CurrentScorePoints1 > 0) {
			Level1Display.guiTexture.texture = level_1_1;
		}
		
		// canTwo may have been set a few lines above, so level 2 can be evaluated in the same pass
		// in which level 1 first reaches its top band. The blocks must stay in ascending order for
		// the chain to resolve within one frame. While canTwo is false, Level2Display is never
		// touched and keeps the texture it started with.
		if(canTwo == true) {
			if(CurrentScorePoints2 == 0) {
				Level2Display.guiTexture.texture = level_2_0;
			}
			// Level 2 uses its own bands: above 0 and below 30 gives _1, 30 up to 60 gives _2, and
			// 60 up to but not including 119 gives _3 and sets canThree. For example, 75 shows
			// level_2_3 and unlocks level 3.
			if(CurrentScorePoints2 >= 60 && CurrentScorePoints2 < 119) {
				Level2Display.guiTexture.texture = level_2_3;
				canThree = true;
			}
			if(CurrentScorePoints2 < 60 && CurrentScorePoints2 >= 30) {
				Level2Display.guiTexture.texture = level_2_2;
			}
			if(CurrentScorePoints2 < 30 && CurrentScorePoints2 > 0) {
				Level2Display.guiTexture.texture = level_2_1;
			}
		}
		
		if(canThree == true) {
			if(CurrentScorePoints3 == 0) {
				Level3Display.guiTexture.texture = level_3_0;
			}
			// Levels 3 to 10 share the same bands: above 0 and below 50 gives _1, 50 up to 100
			// gives _2, and 100 up to but not including 139 gives _3 and unlocks the next level.
			if(CurrentScorePoints3 >= 100 && CurrentScorePoints3 < 139) {
				Level3Display.guiTexture.texture = level_3_3;
				canFour = true;
			}
			if(CurrentScorePoints3 < 100 && CurrentScorePoints3 >= 50) {
				Level3Display.guiTexture.texture = level_3_2;
			}
			if(CurrentScorePoints3 < 50 && CurrentScorePoints3 > 0) {
				Level3Display.guiTexture.texture = level_3_1;
			}
		}
		
		
		// Each block reads only its own rating and the flag written by the block before it, so
		// changing one level's bands affects only that level and whether the next one opens.
		if(canFour == true) {
			if(CurrentScorePoints4 == 0) {
				Level4Display.guiTexture.texture = level_4_0;
			}
			if(CurrentScorePoints4 >= 100 && CurrentScorePoints4 < 139) {
				Level4Display.guiTexture.texture = level_4_3;
				canFive = true;
			}
			if(CurrentScorePoints4 < 100 && CurrentScorePoints4 >= 50) {
				Level4Display.guiTexture.texture = level_4_2;
			}
			if(CurrentScorePoints4 < 50 && CurrentScorePoints4 > 0) {
				Level4Display.guiTexture.texture = level_4_1;
			}
		}
		
		if(canFive == true) {
			if(CurrentScorePoints5 == 0) {
				Level5Display.guiTexture.texture = level_5_0;
			}
			if(CurrentScorePoints5 >= 100 && CurrentScorePoints5 < 139) {
				Level5Display.guiTexture.texture = level_5_3;
				canSix = true;
			}
			if(CurrentScorePoints5 < 100 && CurrentScorePoints5 >= 50) {
				Level5Display.guiTexture.texture = level_5_2;
			}
			if(CurrentScorePoints5 < 50 && CurrentScorePoints5 > 0) {
				Level5Display.guiTexture.texture = level_5_1;
			}
		}
		
		if(canSix == true) {
			if(CurrentScorePoints6 == 0) {
				Level6Display.guiTexture.texture = level_6_0;
			}
			if(CurrentScorePoints6 >= 100 && CurrentScorePoints6 < 139) {
				Level6Display.guiTexture.texture = level_6_3;
				canSeven = true;
			}
			if(CurrentScorePoints6 < 100 && CurrentScorePoints6 >= 50) {
				Level6Display.guiTexture.texture = level_6_2;
			}
			if(CurrentScorePoints6 < 50 && CurrentScorePoints6 > 0) {
				Level6Display.guiTexture.texture = level_6_1;
			}
		}
		
		if(canSeven == true) {
			if(CurrentScorePoints7 == 0) {
				Level7Display.guiTexture.texture = level_7_0;
			}
			if(CurrentScorePoints7 >= 100 && CurrentScorePoints7 < 139) {
				Level7Display.guiTexture.texture = level_7_3;
				canEight = true;
			}
			if(CurrentScorePoints7 < 100 && CurrentScorePoints7 >= 50) {
				Level7Display.guiTexture.texture = level_7_2;
			}
			if(CurrentScorePoints7 < 50 && CurrentScorePoints7 > 0) {
				Level7Display.guiTexture.texture = level_7_1;
			}
		}
		
		if(canEight == true) {
			if(CurrentScorePoints8 == 0) {
				Level8Display.guiTexture.texture = level_8_0;
			}
			if(CurrentScorePoints8 >= 100 && CurrentScorePoints8 < 139) {
				Level8Display.guiTexture.texture = level_8_3;
				canNine = true;
			}
			if(CurrentScorePoints8 < 100 && CurrentScorePoints8 >= 50) {
				Level8Display.guiTexture.texture = level_8_2;
			}
			if(CurrentScorePoints8 < 50 && CurrentScorePoints8 > 0) {
				Level8Display.guiTexture.texture = level_8_1;
			}
		}
		
		if(canNine == true) {
			if(CurrentScorePoints9 == 0) {
				Level9Display.guiTexture.texture = level_9_0;
			}
			if(CurrentScorePoints9 >= 100 && CurrentScorePoints9 < 139) {
				Level9Display.guiTexture.texture = level_9_3;
				canTen = true;
			}
			if(CurrentScorePoints9 < 100 && CurrentScorePoints9 >= 50) {
				Level9Display.guiTexture.texture = level_9_2;
			}
			if(CurrentScorePoints9 < 50 && CurrentScorePoints9 > 0) {
				Level9Display.guiTexture.texture = level_9_1;
			}
		}
		
		if(canTen == true) {
			if(CurrentScorePoints10 == 0) {
				Level10Display.guiTexture.texture = level_10_0;
			}
			if(CurrentScorePoints10 >= 100 && CurrentScorePoints10 < 139) {
				// Here the flag is set before the texture is assigned. Both happen in the same
				// branch, so the order within it has no visible effect.
				canEleven = true;
				Level10Display.guiTexture.texture = level_10_3;
			}
			if(CurrentScorePoints10 < 100 && CurrentScorePoints10 >= 50) {
				Level10Display.guiTexture.texture = level_10_2;
			}
			if(CurrentScorePoints10 < 50 && CurrentScorePoints10 > 0) {
				Level10Display.guiTexture.texture = level_10_1;
			}
		}
		
		if(canEleven == true) {
			if(CurrentScorePoints11 == 0) {
				Level11Display.guiTexture.texture = level_11_0;
			}
			// From level 11 onward, the top band widens to 100 up to but not including 159, while
			// the lower bands stay the same. For example, a rating of 150 shows level_11_3 and
			// sets canTwelve, whereas under the level 10 bands the same value would match nothing.
			if(CurrentScorePoints11 >= 100 && CurrentScorePoints11 < 159) {
				canTwelve = true;
				Level11Display.guiTexture.texture = level_11_3;
			}
			if(CurrentScorePoints11 < 100 && CurrentScorePoints11 >= 50) {
				Level11Display.guiTexture.texture = level_11_2;
			}
			if(CurrentScorePoints11 < 50 && CurrentScorePoints11 > 0) {
				Level11Display.guiTexture.texture = level_11_1;
			}
		}
		
		// Level 12 is reached only if level 11's rating is in its widened top band. The same
		// gating holds for each later level.
		if(canTwelve == true) {
			if(CurrentScorePoints12 == 0) {
				Level12Display.guiTexture.texture = level_12_0;
			}
			if(CurrentScorePoints12 >= 100 && CurrentScorePoints12 < 159) {
				canThirteen = true;
				Level12Display.guiTexture.texture = level_12_3;
			}
			if(CurrentScorePoints12 < 100 && CurrentScorePoints12 >= 50) {
				Level12Display.guiTexture.texture = level_12_2;
			}
			if(CurrentScorePoints12 < 50 && CurrentScorePoints12 > 0) {
				Level12Display.guiTexture.texture = level_12_1;
			}
		}
		
		if(canThirteen == true) {
			if(CurrentScorePoints13 == 0) {
				Level13Display.guiTexture.texture = level_13_0;
			}
			if(CurrentScorePoints13 >= 100 && CurrentScorePoints13 < 159) {
				canFourteen = true;
				Level13Display.guiTexture.texture = level_13_3;
			}
			if(CurrentScorePoints13 < 100 && CurrentScorePoints13 >= 50) {
				Level13Display.guiTexture.texture = level_13_2;
			}
			if(CurrentScorePoints13 < 50 && CurrentScorePoints13 > 0) {
				Level13Display.guiTexture.texture = level_13_1;
			}
		}
		
		if(canFourteen == true) {
			if(CurrentScorePoints14 == 0) {
				Level14Display.guiTexture.texture = level_14_0;
			}
			if(CurrentScorePoints14 >= 100 && CurrentScorePoints14 < 159) {
				canFifteen = true;
				Level14Display.guiTexture.texture = level_14_3;
			}
			if(CurrentScorePoints14 < 100 && CurrentScorePoints14 >= 50) {
				Level14Display.guiTexture.texture = level_14_2;
			}
			if(CurrentScorePoints14 < 50 && CurrentScorePoints14 > 0) {
				Level14Display.guiTexture.texture = level_14_1;
			}
		}
		
		if(canFifteen == true) {
			if(CurrentScorePoints15 == 0) {
				Level15Display.guiTexture.texture = level_15_0;
			}
			if(CurrentScorePoints15 >= 100 && CurrentScorePoints15 < 159) {
				canSixteen = true;
				Level15Display.guiTexture.texture = level_15_3;
			}
			if(CurrentScorePoints15 < 100 && CurrentScorePoints15 >= 50) {
				Level15Display.guiTexture.texture = level_15_2;
			}
			if(CurrentScorePoints15 < 50 && CurrentScorePoints15 > 0) {
				Level15Display.guiTexture.texture = level_15_1;
			}
		}
		
		if(canSixteen == true) {
			if(CurrentScorePoints16 == 0) {
				Level16Display.guiTexture.texture = level_16_0;
			}
			if(CurrentScorePoints16 >= 100 && CurrentScorePoints16 < 159) {
				canSeventeen = true;
				Level16Display.guiTexture.texture = level_16_3;
			}
			if(CurrentScorePoints16 < 100 && CurrentScorePoints16 >= 50) {
				Level16Display.guiTexture.texture = level_16_2;
			}
			if(CurrentScorePoints16 < 50 && CurrentScorePoints16 > 0) {
				Level16Display.guiTexture.texture = level_16_1;
			}
		}
		
		if(canSeventeen == true) {
			if(CurrentScorePoints17 == 0) {
				Level17Display.guiTexture.texture = level_17_0;
			}
			if(CurrentScorePoints17 >= 100 && CurrentScorePoints17 < 159) {
				canEighteen = true;
				Level17Display.guiTexture.texture = level_17_3;
			}
			if(CurrentScorePoints17 < 100 && CurrentScorePoints17 >= 50) {
				Level17Display.guiTexture.texture = level_17_2;
			}
			if(CurrentScorePoints17 < 50 && CurrentScorePoints17 > 0) {
				Level17Display.guiTexture.texture = level_17_1;
			}
		}
		
		// Level 18 follows the level 11 bands. Its top band sets canNineteen, which opens the
		// next-to-last level.
		if(canEighteen == true) {
			if(CurrentScorePoints18 == 0) {
				Level18Display.guiTexture.texture = level_18_0;
			}
			if(CurrentScorePoints18 >= 100 && CurrentScorePoints18 < 159) {
				canNineteen = true;
				Level18Display.guiTexture.texture = level_18_3;
			}
			if(CurrentScorePoints18 < 100 && CurrentScorePoints18 >= 50) {
				Level18Display.guiTexture.texture = level_18_2;
			}
			if(CurrentScorePoints18 < 50 && CurrentScorePoints18 > 0) {
				Level18Display.guiTexture.texture = level_18_1;
			}
		}
		
		if(canNineteen == true) {
			if(CurrentScorePoints19 == 0) {
				Level19Display.guiTexture.texture = level_19_0;
			}
			if(CurrentScorePoints19 >= 100 && CurrentScorePoints19 < 159) {
				canTwenty = true;
				Level19Display.guiTexture.texture = level_19_3;
			}
			if(CurrentScorePoints19 < 100 && CurrentScorePoints19 >= 50) {
				Level19Display.guiTexture.texture = level_19_2;
			}
			if(CurrentScorePoints19 < 50 && CurrentScorePoints19 > 0) {
				Level19Display.guiTexture.texture = level_19_1;
			}
		}
		
		// Level 20 ends the chain. Its top band shows level_20_3 but sets no further flag, so
		// there is nothing left for it to unlock.
		if(canTwenty == true) {
			if(CurrentScorePoints20 == 0) {
				Level20Display.guiTexture.texture = level_20_0;
			}
			if(CurrentScorePoints20 >= 100 && CurrentScorePoints20 < 159) {
				Level20Display.guiTexture.texture = level_20_3;
			}
			if(CurrentScorePoints20 < 100 && CurrentScorePoints20 >= 50) {
				Level20Display.guiTexture.texture = level_20_2;
			}
			if(CurrentScorePoints20 < 50 && CurrentScorePoints20 > 0) {
				Level20Display.guiTexture.texture = level_20_1;
			}
		}
	}
}
