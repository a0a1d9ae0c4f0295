/*
 * Runs a two-screen menu, a main screen and a level-select screen, where each screen is a
 * GameObject whose active state follows two static flags, mainMenu and levelSelect. Start resets a
 * block of PlayerPrefs integers and copies the two screen objects into static fields. Each frame,
 * Update first applies the flags to the screens and then reads input, which can change the flags
 * for the next frame. Input comes either from touches or from the left mouse button, chosen by
 * isPC, and each button grows while pressed and shrinks back on release, where it acts. Level
 * buttons after the first answer only when the stored rating of the level before falls in a fixed
 * range, and picking a level saves its name and loads the scene at build index 22.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	/// <summary>
	/// Static, so every MainMenu shares it, and like mainMenu it keeps its value across scene loads
	/// for the life of the process unless other code resets it; after a level is picked here it is
	/// still true, so returning to this scene shows the level select.
	/// </summary>
	public static bool levelSelect;

	//Menu gui check
	public static GameObject selectGUI;
	public static GameObject menuGUI;
	/// <summary>
	/// Assigned in the inspector and copied into menuGUI and selectGUI in Start; both must be set,
	/// or MenuCore throws on its first call.
	/// </summary>
	public GameObject menuObject;
	public GameObject selectObject;
	
	//Main gui
	public GUITexture playButton;
	public Texture2D play;
	public Texture2D playHover;
	/// <summary>
	/// On the main screen this button opens a fixed external link; it is hit-tested only while
	/// mainMenu is true.
	/// </summary>
	public GUITexture moreGamesButton;
	public Texture2D moreGames;
	public Texture2D moreGamesHover;
	/// <summary>
	/// Starts true, so the first frame shows the main screen; MenuCore turns this flag into
	/// visibility every frame.
	/// </summary>
	public static bool mainMenu=true;
	
	//Select gui
	public GUITexture levelFirst;
	public GUITexture levelSecond;
	public GUITexture levelThird;
	public GUITexture levelForth;
	public GUITexture levelFifth;
	public GUITexture levelSix;
	public GUITexture levelSeven;
	public GUITexture levelEight;
	public GUITexture levelNine;
	public GUITexture levelTen;
	public GUITexture levelEleven;
	public GUITexture levelTwelve;
	public GUITexture levelThirteen;
	public GUITexture levelFourteen;
	public GUITexture levelFifteen;
	public GUITexture levelSixteen;
	public GUITexture levelSeventeen;
	public GUITexture levelEighteen;
	public GUITexture levelNineteen;
	public GUITexture levelTwenty;
	
	/// <summary>
	/// Only hit-tested while levelSelect is true; on release it clears levelSelect and sets
	/// mainMenu, which returns to the main screen.
	/// </summary>
	public GUITexture backButton;
	public Texture2D back;
	public Texture2D backHover;
	
	/// <summary>
	/// The select screen's own copy of the more-games button, with its own textures; it uses the
	/// same press and release scales as the main one.
	/// </summary>
	public GUITexture moreGamesSelectButton;
	public Texture2D moreGamesLevel;
	public Texture2D moreGamesHoverLevel;
	
	/// <summary>
	/// Inspector switch between the two input branches of MenuHandling: false reads Input.touches,
	/// true reads mouse button 0, and only one of the two runs in a given frame.
	/// </summary>
	public bool isPC;
	
	/// <summary>
	/// Writes 27 PlayerPrefs integers each time this object starts, seven keys set to 0 and twenty
	/// keys set to 1, overwriting whatever earlier play stored under those keys.
	/// </summary>
	void Start () {
		PlayerPrefs.SetInt("spawnAd1",0);
		
		PlayerPrefs.SetInt("spawnAd2",0);
		PlayerPrefs.SetInt("spawnAd3",0);
		PlayerPrefs.SetInt("spawnAd4",0);
		PlayerPrefs.SetInt("spawnAd5",0);
		PlayerPrefs.SetInt("spawnAd6",0);
		PlayerPrefs.SetInt("spawnAd7",0);
		
		PlayerPrefs.SetInt("spawnAd01",1);
		PlayerPrefs.SetInt("spawnAd02",1);
		PlayerPrefs.SetInt("spawnAd03",1);
		PlayerPrefs.SetInt("spawnAd04",1);
		PlayerPrefs.SetInt("spawnAd05",1);
		PlayerPrefs.SetInt("spawnAd06",1);
		PlayerPrefs.SetInt("spawnAd07",1);
		PlayerPrefs.SetInt("spawnAd08",1);
		PlayerPrefs.SetInt("spawnAd09",1);
		PlayerPrefs.SetInt("spawnAd010",1);
		PlayerPrefs.SetInt("spawnAd011",1);
		PlayerPrefs.SetInt("spawnAd012",1);
		PlayerPrefs.SetInt("spawnAd013",1);
		PlayerPrefs.SetInt("spawnAd014",1);
		PlayerPrefs.SetInt("spawnAd015",1);
		PlayerPrefs.SetInt("spawnAd016",1);
		PlayerPrefs.SetInt("spawnAd017",1);
		PlayerPrefs.SetInt("spawnAd018",1);
		PlayerPrefs.SetInt("spawnAd019",1);
		PlayerPrefs.SetInt("spawnAd020",1);
		
		// Publishes the inspector objects through the static fields that MenuCore uses, so the
		// visibility code needs no reference to this instance.
		selectGUI = selectObject;
		menuGUI = menuObject;
	}
	
	void Update (){
		// Visibility is applied before input is read, so a flag changed in MenuHandling appears on
		// screen one frame later.
		MenuCore();
		
		MenuHandling();
	}
	
	/// <summary>
	/// Turns the flags into visibility. The two tests run in order, so if both flags were true the
	/// select screen would win; if both were false, neither object changes and the screens keep
	/// their last state.
	/// </summary>
	void MenuCore(){
		if(mainMenu){
			selectGUI.SetActive(false);
			menuGUI.SetActive(true);
		}
		if(levelSelect){
			selectGUI.SetActive(true);
			menuGUI.SetActive(false);
		}
	}
	
	void MenuHandling(){
		// Escape on the main screen quits the application; the Android back key also reports as
		// Escape, and Application.Quit does nothing in the editor.
		if(mainMenu&&!levelSelect){
			if(Input.GetKeyDown(KeyCode.Escape)){
				Application.Quit();
			}
		}
		
		// This test runs after the quit test, so one Escape press moves back only one screen: on
		// the select screen mainMenu is false, the quit test above did not match, and only now
		// does mainMenu turn true. With the two tests swapped, a single press would go back and
		// then quit.
		if(!mainMenu&&levelSelect){
			if(Input.GetKeyDown(KeyCode.Escape)){
				mainMenu=true;
				levelSelect=false;
			}
		}
		
		// Touch branch: each touch this frame is handled in turn and checked against every button.
		// TouchPhase.Began counts as a press and TouchPhase.Ended as a release, so a finger that
		// slides off a button before lifting never triggers it.
		if(isPC==false){
			foreach (Touch touch in Input.touches){
				//menu
				if (touch.phase == TouchPhase.Began){
					// Here the link opens as soon as the touch begins, together with the enlarged
					// size; the release handler below only restores the size and plays the sound.
					if(moreGamesButton.HitTest(touch.position)&&mainMenu){
						moreGamesButton.transform.localScale=new Vector3(0.28f,0.11f,0);
						Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames");
					}
				}
				if (touch.phase == TouchPhase.Ended){
					if(moreGamesButton.HitTest(touch.position)&&mainMenu){
						moreGamesButton.transform.localScale=new Vector3(0.27f,0.1f,0);
						audio.Play();
					}
				}
				if (touch.phase == TouchPhase.Ended){
					// Play acts on release: it restores the size, plays the sound and starts
					// selectWait, which swaps the screens 0.1 seconds later. Until then mainMenu
					// stays true, so the same touch skips the level buttons, and another tap in
					// that window starts a second selectWait that writes the same values.
					if(playButton.HitTest(touch.position)&&mainMenu){
						playButton.transform.localScale=new Vector3(0.21f,0.1f,0);
						audio.Play();
						StartCoroutine(selectWait());
					}
				}
				// The press handlers come after the release handlers for the same button, but a
				// touch has one phase per frame, so only one of the two runs for it.
				if (touch.phase == TouchPhase.Began){
					if(playButton.HitTest(touch.position)&&mainMenu){
						playButton.transform.localScale=new Vector3(0.22f,0.11f,0);
					}
				}
				//select
				if (Input.GetKeyDown(KeyCode.Escape)){
					levelSelect=false;
					mainMenu=true;
				}
				
				if (touch.phase == TouchPhase.Began){
					// On the select screen the more-games link opens on release, after the size is
					// restored, unlike the main-screen button.
					if(moreGamesSelectButton.HitTest(touch.position)&&levelSelect){
						moreGamesSelectButton.transform.localScale=new Vector3(0.28f,0.11f,0);
					}
				}
				if (touch.phase == TouchPhase.Ended){
					if(moreGamesSelectButton.HitTest(touch.position)&&levelSelect){
						audio.Play();
						moreGamesSelectButton.transform.localScale=new Vector3(0.27f,0.1f,0);
						Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames");
					}
				}
				
				if (touch.phase == TouchPhase.Ended){
					// Back clears levelSelect before the guard below is reached, so the rest of
					// this same touch skips every level button.
					if(backButton.HitTest(touch.position)&&levelSelect){
						backButton.transform.localScale=new Vector3(0.21f,0.1f,0);
						audio.Play();
						levelSelect=false;
						mainMenu=true;
					}
				}
				// Press feedback for Back; if the finger lifts outside the button, the larger
				// scale stays until a later release on it.
				if (touch.phase == TouchPhase.Began){
					if(backButton.HitTest(touch.position)&&levelSelect){
						backButton.transform.localScale=new Vector3(0.22f,0.11f,0);
					}
				}
				
				
				// The level buttons below only answer while the level select is shown.
				if(!levelSelect) continue;
				if (touch.phase == TouchPhase.Ended){
					// Level 1 needs no rating. On release the name "Level1" is saved under
					// LoadingLevel and then the scene at build index 22 is loaded; the save must
					// come first, because this stored name is the only record of which button was
					// picked.
					if(levelFirst.HitTest(touch.position)){
						levelFirst.transform.localScale=new Vector3(0.1f,0.13f,0);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel","Level1");
						Application.LoadLevel(22);
					}
				}
				if (touch.phase == TouchPhase.Began){
					if(levelFirst.HitTest(touch.position)){
						levelFirst.transform.localScale=new Vector3(0.11f,0.14f,0);
					}
				}
				
				
				// Level 2 answers only when TimeRating1 is at least 40 and below 59. For example,
				// 45 passes and 59 fails. A key that was never saved reads as 0 through GetFloat's
				// default and fails, so the button then ignores both press and release.
				if(PlayerPrefs.GetFloat("TimeRating1")>=40f&&PlayerPrefs.GetFloat("TimeRating1")<59f){
					if (touch.phase == TouchPhase.Ended){
						if(levelSecond.HitTest(touch.position)){
							levelSecond.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level2");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelSecond.HitTest(touch.position)){
							levelSecond.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Level 3 reads TimeRating2 and needs a value from 80 up to but not including 119;
				// 80 passes and 119 does not.
				if(PlayerPrefs.GetFloat("TimeRating2")>=80f&&PlayerPrefs.GetFloat("TimeRating2")<119f){
					if (touch.phase == TouchPhase.Ended){
						if(levelThird.HitTest(touch.position)){
							levelThird.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level3");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelThird.HitTest(touch.position)){
							levelThird.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Levels 4 to 11 share the range from 100 up to but not including 139, and each
				// reads the TimeRating key numbered one below its own level, so level 4 reads
				// TimeRating3 and level 11 reads TimeRating10.
				if(PlayerPrefs.GetFloat("TimeRating3")>=100f&&PlayerPrefs.GetFloat("TimeRating3")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelForth.HitTest(touch.position)){
							levelForth.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level4");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelForth.HitTest(touch.position)){
							levelForth.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating4")>=100f&&PlayerPrefs.GetFloat("TimeRating4")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelFifth.HitTest(touch.position)){
							levelFifth.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level5");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelFifth.HitTest(touch.position)){
							levelFifth.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Each gated block reads its key twice with GetFloat, once for each bound; both
				// reads see the same stored value within the frame.
				if(PlayerPrefs.GetFloat("TimeRating5")>=100f&&PlayerPrefs.GetFloat("TimeRating5")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelSix.HitTest(touch.position)){
							levelSix.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level6");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelSix.HitTest(touch.position)){
							levelSix.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating6")>=100f&&PlayerPrefs.GetFloat("TimeRating6")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelSeven.HitTest(touch.position)){
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level7");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelSeven.HitTest(touch.position)){
							levelSeven.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating7")>=100f&&PlayerPrefs.GetFloat("TimeRating7")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelEight.HitTest(touch.position)){
							levelEight.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level8");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelEight.HitTest(touch.position)){
							levelEight.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating8")>=100f&&PlayerPrefs.GetFloat("TimeRating8")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelNine.HitTest(touch.position)){
							levelNine.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level9");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelNine.HitTest(touch.position)){
							levelNine.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating9")>=100f&&PlayerPrefs.GetFloat("TimeRating9")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelTen.HitTest(touch.position)){
							levelTen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level10");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelTen.HitTest(touch.position)){
							levelTen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating10")>=100f&&PlayerPrefs.GetFloat("TimeRating10")<139f){
					if (touch.phase == TouchPhase.Ended){
						if(levelEleven.HitTest(touch.position)){
							levelEleven.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level11");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelEleven.HitTest(touch.position)){
							levelEleven.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// From level 12 onward the upper bound widens to 159: a stored 150 in TimeRating11
				// opens level 12, while the same value in TimeRating10 fails the level 11 test.
				if(PlayerPrefs.GetFloat("TimeRating11")>=100f&&PlayerPrefs.GetFloat("TimeRating11")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelTwelve.HitTest(touch.position)){
							levelTwelve.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level12");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelTwelve.HitTest(touch.position)){
							levelTwelve.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating12")>=100f&&PlayerPrefs.GetFloat("TimeRating12")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelThirteen.HitTest(touch.position)){
							levelThirteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level13");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelThirteen.HitTest(touch.position)){
							levelThirteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating13")>=100f&&PlayerPrefs.GetFloat("TimeRating13")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelFourteen.HitTest(touch.position)){
							levelFourteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level14");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelFourteen.HitTest(touch.position)){
							levelFourteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating14")>=100f&&PlayerPrefs.GetFloat("TimeRating14")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelFifteen.HitTest(touch.position)){
							levelFifteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level15");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelFifteen.HitTest(touch.position)){
							levelFifteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating15")>=100f&&PlayerPrefs.GetFloat("TimeRating15")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelSixteen.HitTest(touch.position)){
							levelSixteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level16");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelSixteen.HitTest(touch.position)){
							levelSixteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating16")>=100f&&PlayerPrefs.GetFloat("TimeRating16")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelSeventeen.HitTest(touch.position)){
							levelSeventeen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level17");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelSeventeen.HitTest(touch.position)){
							levelSeventeen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating17")>=100f&&PlayerPrefs.GetFloat("TimeRating17")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelEighteen.HitTest(touch.position)){
							levelEighteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level18");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelEighteen.HitTest(touch.position)){
							levelEighteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating18")>=100f&&PlayerPrefs.GetFloat("TimeRating18")<159f){
					if (touch.phase == TouchPhase.Ended){
						if(levelNineteen.HitTest(touch.position)){
							levelNineteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level19");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelNineteen.HitTest(touch.position)){
							levelNineteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating19")>=100f&&PlayerPrefs.GetFloat("TimeRating19")<159f){
					if (touch.phase == TouchPhase.Ended){
						// The last level writes "Level20"; every level button loads the same scene
						// index and differs only in the name saved under LoadingLevel.
						if(levelTwenty.HitTest(touch.position)){
							levelTwenty.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level20");
							Application.LoadLevel(22);
						}
					}
					if (touch.phase == TouchPhase.Began){
						if(levelTwenty.HitTest(touch.position)){
							levelTwenty.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
			}
		}
		
		// Mouse branch: GetMouseButtonDown and GetMouseButtonUp are true only in the frame the
		// left button changes, so each press and each release acts once. HitTest receives
		// Input.mousePosition, which is in the same screen pixels as a touch position.
		if(isPC==true){
			
			// Main-screen buttons are hit-tested only while mainMenu is true; Escape for this
			// screen is handled once, at the top of the method.
			if(mainMenu==true){
				if(Input.GetMouseButtonUp(0)){
					// With the mouse, the link opens on release, after the size is restored, while
					// the touch branch opens it on press.
					if(moreGamesButton.HitTest(Input.mousePosition)){
						moreGamesButton.transform.localScale=new Vector3(0.27f,0.1f,0);
						Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames");
						audio.Play();
					}
				}
				if(Input.GetMouseButtonDown(0)){
					if(moreGamesButton.HitTest(Input.mousePosition)){
						moreGamesButton.transform.localScale=new Vector3(0.28f,0.11f,0);
					}
				}
				if(Input.GetMouseButtonUp(0)){
					// The screens swap after the same 0.1 second delay as in the touch branch; the
					// select block below needs mainMenu to be false, and it is still true this
					// frame, so this click cannot reach a level button.
					if(playButton.HitTest(Input.mousePosition)){
						playButton.transform.localScale=new Vector3(0.21f,0.1f,0);
						audio.Play();
						StartCoroutine(selectWait());
					}
				}
				if(Input.GetMouseButtonDown(0)){
					if(playButton.HitTest(Input.mousePosition)){
						playButton.transform.localScale=new Vector3(0.22f,0.11f,0);
					}
				}
			}
			
			// Entered only when the select screen is up and the main screen is not; the condition
			// is read once, on entry, and is not checked again inside.
			if(levelSelect&&!mainMenu){
				if(Input.GetKeyDown(KeyCode.Escape)){
					levelSelect=false;
					mainMenu=true;
				}
				
				if(Input.GetMouseButtonUp(0)){
					if(moreGamesSelectButton.HitTest(Input.mousePosition)){
						audio.Play();
						moreGamesSelectButton.transform.localScale=new Vector3(0.27f,0.1f,0);
						Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGames");
					}
				}
				if(Input.GetMouseButtonDown(0)){
					if(moreGamesSelectButton.HitTest(Input.mousePosition)){
						moreGamesSelectButton.transform.localScale=new Vector3(0.28f,0.11f,0);
					}
				}
				
				// Back clears the flags, but the block's condition was already read, so the level
				// checks below still run this frame; a level button acts then only if the same
				// release also falls inside its rectangle.
				if(Input.GetMouseButtonUp(0)){
					if(backButton.HitTest(Input.mousePosition)){
						backButton.transform.localScale=new Vector3(0.21f,0.1f,0);
						audio.Play();
						levelSelect=false;
						mainMenu=true;
					}
				}
				if(Input.GetMouseButtonDown(0)){
					if(backButton.HitTest(Input.mousePosition)){
						backButton.transform.localScale=new Vector3(0.22f,0.11f,0);
					}
				}
				
				// The mouse level buttons repeat the touch branch's rating ranges key for key, so
				// both input modes open the same set of levels.
				if(Input.GetMouseButtonUp(0)){
					if(levelFirst.HitTest(Input.mousePosition)){
						levelFirst.transform.localScale=new Vector3(0.1f,0.13f,0);
						audio.Play();
						PlayerPrefs.SetString("LoadingLevel","Level1");
						Application.LoadLevel(22);
						
					}
				}
				if(Input.GetMouseButtonDown(0)){
					if(levelFirst.HitTest(Input.mousePosition)){
						levelFirst.transform.localScale=new Vector3(0.11f,0.14f,0);
					}
				}
				
				
				// Same gate as for touch: TimeRating1 from 40 up to but not including 59; a
				// missing key reads as 0 and keeps level 2 silent.
				if(PlayerPrefs.GetFloat("TimeRating1")>=40f&&PlayerPrefs.GetFloat("TimeRating1")<59f){
					if(Input.GetMouseButtonUp(0)){
						if(levelSecond.HitTest(Input.mousePosition)){
							levelSecond.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level2");
							Application.LoadLevel(22);
							
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelSecond.HitTest(Input.mousePosition)){
							levelSecond.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Level 3 again needs TimeRating2 from 80 up to but not including 119.
				if(PlayerPrefs.GetFloat("TimeRating2")>=80f&&PlayerPrefs.GetFloat("TimeRating2")<119f){
					if(Input.GetMouseButtonUp(0)){
						if(levelThird.HitTest(Input.mousePosition)){
							levelThird.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level3");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelThird.HitTest(Input.mousePosition)){
							levelThird.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Levels 4 to 11 use the range from 100 up to but not including 139 on the key one
				// below their own number.
				if(PlayerPrefs.GetFloat("TimeRating3")>=100f&&PlayerPrefs.GetFloat("TimeRating3")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelForth.HitTest(Input.mousePosition)){
							levelForth.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level4");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelForth.HitTest(Input.mousePosition)){
							levelForth.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating4")>=100f&&PlayerPrefs.GetFloat("TimeRating4")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelFifth.HitTest(Input.mousePosition)){
							levelFifth.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level5");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelFifth.HitTest(Input.mousePosition)){
							levelFifth.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating5")>=100f&&PlayerPrefs.GetFloat("TimeRating5")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelSix.HitTest(Input.mousePosition)){
							levelSix.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level6");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelSix.HitTest(Input.mousePosition)){
							levelSix.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating6")>=100f&&PlayerPrefs.GetFloat("TimeRating6")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelSeven.HitTest(Input.mousePosition)){
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level7");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelSeven.HitTest(Input.mousePosition)){
							levelSeven.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating7")>=100f&&PlayerPrefs.GetFloat("TimeRating7")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelEight.HitTest(Input.mousePosition)){
							levelEight.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level8");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelEight.HitTest(Input.mousePosition)){
							levelEight.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating8")>=100f&&PlayerPrefs.GetFloat("TimeRating8")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelNine.HitTest(Input.mousePosition)){
							levelNine.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level9");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelNine.HitTest(Input.mousePosition)){
							levelNine.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating9")>=100f&&PlayerPrefs.GetFloat("TimeRating9")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelTen.HitTest(Input.mousePosition)){
							levelTen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level10");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelTen.HitTest(Input.mousePosition)){
							levelTen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating10")>=100f&&PlayerPrefs.GetFloat("TimeRating10")<139f){
					if(Input.GetMouseButtonUp(0)){
						if(levelEleven.HitTest(Input.mousePosition)){
							levelEleven.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level11");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelEleven.HitTest(Input.mousePosition)){
							levelEleven.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Levels 12 to 20 use the wider range from 100 up to but not including 159, as in
				// the touch branch.
				if(PlayerPrefs.GetFloat("TimeRating11")>=100f&&PlayerPrefs.GetFloat("TimeRating11")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelTwelve.HitTest(Input.mousePosition)){
							levelTwelve.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level12");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelTwelve.HitTest(Input.mousePosition)){
							levelTwelve.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating12")>=100f&&PlayerPrefs.GetFloat("TimeRating12")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelThirteen.HitTest(Input.mousePosition)){
							levelThirteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level13");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelThirteen.HitTest(Input.mousePosition)){
							levelThirteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating13")>=100f&&PlayerPrefs.GetFloat("TimeRating13")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelFourteen.HitTest(Input.mousePosition)){
							levelFourteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level14");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelFourteen.HitTest(Input.mousePosition)){
							levelFourteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating14")>=100f&&PlayerPrefs.GetFloat("TimeRating14")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelFifteen.HitTest(Input.mousePosition)){
							levelFifteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level15");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelFifteen.HitTest(Input.mousePosition)){
							levelFifteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating15")>=100f&&PlayerPrefs.GetFloat("TimeRating15")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelSixteen.HitTest(Input.mousePosition)){
							levelSixteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level16");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelSixteen.HitTest(Input.mousePosition)){
							levelSixteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating16")>=100f&&PlayerPrefs.GetFloat("TimeRating16")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelSeventeen.HitTest(Input.mousePosition)){
							levelSeventeen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level17");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelSeventeen.HitTest(Input.mousePosition)){
							levelSeventeen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating17")>=100f&&PlayerPrefs.GetFloat("TimeRating17")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelEighteen.HitTest(Input.mousePosition)){
							levelEighteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level18");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelEighteen.HitTest(Input.mousePosition)){
							levelEighteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				if(PlayerPrefs.GetFloat("TimeRating18")>=100f&&PlayerPrefs.GetFloat("TimeRating18")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelNineteen.HitTest(Input.mousePosition)){
							levelNineteen.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level19");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelNineteen.HitTest(Input.mousePosition)){
							levelNineteen.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
				
				// Level 20 reads TimeRating19; after LoadLevel, the later checks in this frame
				// still run, but they find nothing further to do unless another button was also
				// hit.
				if(PlayerPrefs.GetFloat("TimeRating19")>=100f&&PlayerPrefs.GetFloat("TimeRating19")<159f){
					if(Input.GetMouseButtonUp(0)){
						if(levelTwenty.HitTest(Input.mousePosition)){
							levelTwenty.transform.localScale=new Vector3(0.1f,0.13f,0);
							audio.Play();
							PlayerPrefs.SetString("LoadingLevel","Level20");
							Application.LoadLevel(22);
						}
					}
					if(Input.GetMouseButtonDown(0)){
						if(levelTwenty.HitTest(Input.mousePosition)){
							levelTwenty.transform.localScale=new Vector3(0.11f,0.14f,0);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Waits 0.1 seconds of scaled game time and then swaps to the select screen, which MenuCore
	/// shows on the next Update; WaitForSeconds counts scaled time, so with Time.timeScale at 0 the
	/// swap never happens.
	/// </summary>
	IEnumerator selectWait(){
		yield return new WaitForSeconds(0.1f);
		// Both flags are set together, so MenuCore sees exactly one screen selected and none of
		// the main-screen buttons answer afterwards.
		levelSelect=true;
		mainMenu=false;
		StopCoroutine("selectWait");
	}
}
