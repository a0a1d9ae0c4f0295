/*
 * Drives a touch-controlled vehicle. Each frame, Update applies the on-screen buttons to speed,
 * gear, steering and camera, moves forward by tankSpeed, and lets speed coast toward zero when the
 * gas is not held. Round state lives in static fields that other scripts such as Exp also write.
 * Once areMoving turns false, input and the clock stop and MenuGUI shows the win or fail panel.
 * Start picks the countdown from the scene index, and a win saves the remaining time per level
 * when it beats the stored rating.
 */
using UnityEngine;
using System.Collections;

public class MovingPhone : MonoBehaviour {
	
	/// <summary>
	/// Gear 1 drives forward and gear 2 backward; the gear button adds one and Update wraps
	/// anything above 2 back to 1.
	/// </summary>
	public int gearShift = 1;
	public GUITexture gasPedal, brakePedal, left, right, gear, cameraButton, pauseButton;
	public Texture2D gearShift1, gearShift2;
	/// <summary>
	/// Units per second along local forward. Holding gas adds 0.15 per frame while below 10 in gear
	/// 1, so it tops out near 10.05, and subtracts 0.1 per frame while above -6 in gear 2.
	/// </summary>
	public float tankSpeed;
	/// <summary>
	/// 1 is back, 2 front and 3 above; the camera button adds one and CameraChange wraps values
	/// above 3 to 1.
	/// </summary>
	public int whichCamera = 1;
	/// <summary>
	/// canSwitch1 and canSwitch2 force the camera only on the frame a gear is entered; isPressed
	/// says whether the last processed touch held the gas, and it gates coasting in Update.
	/// </summary>
	private bool isPressed, canSwitch1 = true, canSwitch2 = true, canGear = true;
	private GameObject otherTank;
	public static bool isPaused;
	//Cameras
	public GameObject cameraBack;
	public GameObject cameraAbove;
	public GameObject cameraFront;
	//Win_Lose
	public static bool win, fail;
	private int currentLevel;
	private int nextLevel;
	public GameObject winGUI, failGUI;
	//PauseGUI
	public GameObject pauseGUI;
	/// <summary>
	/// 1 means playing and 2 paused. A pause press turns 2 into 3, the next Pause call wraps it to
	/// 1, and the call after applies it, so the button toggles.
	/// </summary>
	public static int pauseNumbers = 1;
	private float transparency;
	public GUIText timer;
	public static bool areMoving = true;
	public static float time = 60f;
	//Time Check
	private float currentTime;
	private bool didRate;
	/// <summary>
	/// Default passed to PlayerPrefs.GetFloat in GetTime; as a private float it starts at 0, so
	/// with no stored rating any positive remaining time is saved.
	/// </summary>
	private float lastBestTime;
	//Pickups
	public string decide;
	/// <summary>
	/// When it equals 4 and tankSpeed is below 0.1, Update declares a win.
	/// </summary>
	public static int wheels;

	/// <summary>
	/// Its AudioSource pitch rises 0.08 per frame while gas is held, up to about 1.5, and falls
	/// 0.05 per frame otherwise, down to about 0.5.
	/// </summary>
	public GameObject turret;

	/// <summary>
	/// Resets the round flags, then sets the countdown from the scene index: 1 gives 60 s, 2 gives
	/// 120, 3 to 10 give 140 and 11 and up give 160. Index 0 keeps whatever time already held.
	/// </summary>
	void Start () {
		win = false;
		fail = false;
		areMoving = true;
		if (Application.loadedLevel == 1) {
			time = 60;
		}
		if (Application.loadedLevel == 2) {
			time = 120;
		}

		if(Application.loadedLevel>2 && Application.loadedLevel<11){
			time=140f;
		}
			if(Application.loadedLevel>10){
			time = 160f;
		}



}


	/// <summary>
	/// Order matters here: input and pause change tankSpeed before the Translate call, so a pause
	/// or the end of a round stops movement in the same frame.
	/// </summary>
	void Update () {
		
		// Example: shifting from gear 1 to 2 sets whichCamera to 2 once and clears canSwitch2, so
		// the camera button can still cycle while in gear 2; going back to gear 1 re-arms the
		// latch and picks camera 1.
		if (gearShift == 2) { 
			canSwitch1 = true; 
			if (canSwitch2) {
				canSwitch2 = false;
				whichCamera = 2;
			}
		}
		if (gearShift == 1) { 
			canSwitch2 = true; 
			if (canSwitch1) {
				canSwitch1 = false;
				whichCamera = 1;
			}
		}
		currentLevel = Application.loadedLevel;
		nextLevel = Application.loadedLevel + 1;
		CameraChange ();
		Engine ();
		MenuGUI	();
		Pause ();
		Timer ();

		GetTime ();
		transform.Translate (Vector3.forward * tankSpeed * Time.deltaTime);
		decide = PlayerPrefs.GetString ("Did decide");

		// A negative speed is also below 0.1, so reversing with four wheels counts as a win too.
		if(wheels==4 && tankSpeed<0.1f ){
			win = true;
			fail = false;
			areMoving = false;
		}
		// Engine increments the gear earlier in this frame, so a press in gear 2 gives 3 here,
		// which becomes 1 before the next frame reads it.
		if(gearShift > 2){
			gearShift = 1;
		}
		// Without gas, both gears move speed 0.1 per frame toward zero; from 10 this takes about
		// 100 frames, so the rate depends on frame rate.
		if (isPressed == false) {
				if(gearShift==1){
				if (tankSpeed > 0) {
					tankSpeed = tankSpeed - .1f;
				} else if (tankSpeed < 0) {
					tankSpeed = tankSpeed + .1f;
				}
			}
				if(gearShift==2){
				if(tankSpeed<0){
					tankSpeed=tankSpeed+0.1f;
				} else if(tankSpeed>0){
					tankSpeed = tankSpeed-.1f;
				}
			}

			if (turret.audio.pitch > 0.5f) {
				turret.audio.pitch -= 0.05f;
			}

		}
			}
	/// <summary>
	/// The text is written before deltaTime is subtracted, and ToString("0") rounds, so 9.6 seconds
	/// shows as 10 already in red.
	/// </summary>
	void Timer () {
		if (areMoving && !isPaused) {
			timer.text = time.ToString ("0");
			time = time - Time.deltaTime;
			if (time > 10f) {
				timer.color = Color.white;
			}
			if (time <= 10f) {
				timer.color = Color.red;
			}
			// A cone penalty that pushes time below zero is caught here on the next live frame.
			if (time < 0f) {
				win = false;
				fail = true;
				areMoving = false;
				}
			
			}
		}
	/// <summary>
	/// Acts only after a win, for scenes named Level1 to Level20, each with its own TimeRatingN
	/// key. Timer has stopped by then, so time is frozen. The first winning frame writes a better
	/// value and later frames compare equal and skip the write; for example, with 30 stored and
	/// 45.2 left, it saves 45.2 once.
	/// </summary>
	void GetTime () {
		if (win) {
			float bestTime;
		if(Application.loadedLevelName == "Level1"){
			bestTime = PlayerPrefs.GetFloat("TimeRating1",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time;
                PlayerPrefs.SetFloat("TimeRating1", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level2")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating2",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time;
                PlayerPrefs.SetFloat("TimeRating2", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level3")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating3",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating3", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level4")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating4",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating4", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level5")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating5",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating5", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level6")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating6",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating6", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level7")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating7",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating7", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level8")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating8",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating8", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level9")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating9",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating9", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level10")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating10",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating10", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level11")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating11",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating11", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level12")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating12",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating12", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level13")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating13",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating13", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level14")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating14",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating14", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level15")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating15",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating15", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level16")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating16",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time;
                PlayerPrefs.SetFloat("TimeRating16", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level17")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating17",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating17", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level18")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating18",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating18", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level19")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating19",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating19", lastBestTime);
			}
            }
            if (Application.loadedLevelName == "Level20")
            {
			bestTime = PlayerPrefs.GetFloat("TimeRating20",lastBestTime);
            if (time > bestTime)
            {

                lastBestTime = time; 
                PlayerPrefs.SetFloat("TimeRating20", lastBestTime);
			}
			}
		}	
}
	/// <summary>
	/// Sets the gear icon, lets Escape request a pause, then matches each touch against the buttons
	/// while the round is live and unpaused. isPressed is reassigned for every touch, so after the
	/// loop it reflects the last touch; with no touches it keeps its old value.
	/// </summary>
	void Engine() {
		if(gearShift == 1){
			gear.guiTexture.texture = gearShift1;
		}
		if(gearShift ==2){
			gear.guiTexture.texture = gearShift2;
		}
        if (areMoving && !isPaused && Input.GetKey(KeyCode.Escape))
        {
            pauseNumbers = 2;
        }
		foreach (Touch touch in Input.touches) {
			if (areMoving && !isPaused) {
				// Touch down shows a button fully opaque and slightly larger, and lifting restores
				// 0.3 alpha and the smaller scale; every button follows this pattern.
				if (touch.phase == TouchPhase.Began && gasPedal.HitTest (touch.position)) {
					gasPedal.color = new Color (0.5f, 0.5f, 0.5f, 1f);
					gasPedal.transform.localScale = new Vector3 (.1f, .39f, 0);
					isPressed = true;
				} else {
					isPressed = false;
				}
				if (touch.phase == TouchPhase.Ended && gasPedal.HitTest (touch.position)) {
					gasPedal.color = new Color (0.5f, 0.5f, 0.5f, 0.3f);
					gasPedal.transform.localScale = new Vector3 (.09f, .38f, 0);
					isPressed = false;
				}
				// Only a held, motionless touch accelerates; a finger sliding on the pedal is in
				// the Moved phase and does nothing.
				if (touch.phase == TouchPhase.Stationary && gasPedal.HitTest (touch.position)) {

					isPressed = true;
					if(gearShift==1){
					if (tankSpeed < 10) {
						tankSpeed+=.15f;
					}
				}
			
				if(gearShift==2){
					if(tankSpeed > -6){
						tankSpeed = tankSpeed-.1f;
					}
				}
				
                
					if (turret.audio.pitch < 1.5f) {
						turret.audio.pitch += 0.08f;
					}
				}
                
                



				if (touch.phase == TouchPhase.Began && brakePedal.HitTest (touch.position)) {
					brakePedal.color = new Color (0.5f, 0.5f, 0.5f, 1f);
					brakePedal.transform.localScale = new Vector3 (.13f, .26f, 0);
				}
				if (touch.phase == TouchPhase.Ended && brakePedal.HitTest (touch.position)) {
					brakePedal.color = new Color (0.5f, 0.5f, 0.5f, 0.3f);
					brakePedal.transform.localScale = new Vector3 (.12f, .25f, 0);
				}
				// Braking removes 0.2 per frame toward zero. A brake touch leaves isPressed false,
				// so Update's coasting adds 0.1 more, about 0.3 per frame in all: from 10 to 0 in
				// roughly 34 frames.
				if (touch.phase == TouchPhase.Stationary && brakePedal.HitTest (touch.position)) {
					if(gearShift==1){
					if (tankSpeed > 0) {
						tankSpeed = tankSpeed-.2f;
					}
				}
					if(gearShift==2){
						if(tankSpeed<0){
							tankSpeed=tankSpeed+.2f;
						}
					}
				}
				if (touch.phase == TouchPhase.Began && left.HitTest (touch.position)) {
					left.color = new Color (0.5f, 0.5f, 0.5f, 1f);
					left.transform.localScale = new Vector3 (.14f, .19f, 0);
				}
				if (touch.phase == TouchPhase.Ended && left.HitTest (touch.position)) {
					left.color = new Color (0.5f, 0.5f, 0.5f, .3f);
					left.transform.localScale = new Vector3 (.13f, .18f, 0);
				}
				// A held steering touch turns 45 degrees per second about the vertical axis,
				// negative for left and positive for right.
				if (touch.phase == TouchPhase.Stationary && left.HitTest (touch.position)) {
					transform.Rotate (new Vector3 (0, (-45) * Time.deltaTime, 0));
				}
				if (touch.phase == TouchPhase.Began && right.HitTest (touch.position)) {
					right.color = new Color (0.5f, 0.5f, 0.5f, 1f);
					right.transform.localScale = new Vector3 (.14f, .19f, 0);
				}
				if (touch.phase == TouchPhase.Ended && right.HitTest (touch.position)) {
					right.color = new Color (0.5f, 0.5f, 0.5f, .3f);
					right.transform.localScale = new Vector3 (.13f, .18f, 0);
				}
				if (touch.phase == TouchPhase.Stationary && right.HitTest (touch.position)) {
					transform.Rotate (new Vector3 (0, (45) * Time.deltaTime, 0));
				}
				if (touch.phase == TouchPhase.Began && gear.HitTest (touch.position) && isPressed == false){
					gearShift++;
				}
				// Stepping past 3 gives 4, which no CameraChange branch matches, so the cameras
				// stay as they are for that frame before it wraps to 1.
				if (touch.phase == TouchPhase.Began && cameraButton.HitTest (touch.position)) {
					cameraButton.color = new Color (0.5f, 0.5f, 0.5f, 1f);
					whichCamera++;
				}
				if (touch.phase == TouchPhase.Ended && cameraButton.HitTest (touch.position)) {
					cameraButton.color = new Color (0.5f, 0.5f, 0.5f, .3f);
				}
			}
		}
	}
	
	IEnumerator gearWait () {
		yield return new WaitForSeconds(1);
		canGear = true;
		StopCoroutine("gearWait");
	}
	/// <summary>
	/// Holds speed at 0 every frame after the round ends. openOffset is zero, so the shown panel
	/// stays put, while the hidden one moves one unit on each axis per frame. If both flags were
	/// set, the fail branch runs second and its panel stays shown.
	/// </summary>
	void MenuGUI () {
		if (areMoving == false) {
			Vector3 closeOffset = new Vector3 (1, 1, 1);
			Vector3 openOffset = new Vector3 (0, 0, 0);
			tankSpeed = 0;

			if(win){
				winGUI.SetActive(true);
				failGUI.SetActive(false);
				winGUI.transform.position += openOffset;
				failGUI.transform.position += closeOffset;
		}

			if(fail){
				winGUI.SetActive(false);
			failGUI.SetActive(true);
				winGUI.transform.position += closeOffset;
				failGUI.transform.position += openOffset;

	}

		}
		}
	void CameraChange () {
		if (whichCamera == 1) 		 {
			cameraBack.SetActive (true);
			cameraAbove.SetActive (false);
			cameraFront.SetActive (false);
		}
		if (whichCamera == 2) {
			cameraBack.SetActive (false);
			cameraAbove.SetActive (false);
			cameraFront.SetActive (true);
		}
		if (whichCamera == 3) {
			cameraBack.SetActive (false);
			cameraAbove.SetActive (true);
			cameraFront.SetActive (false);
		}
		if (whichCamera > 3) {
			whichCamera = 1;
		}
	}
	/// <summary>
	/// Applies pauseNumbers before reading the pause button, so a press takes effect on a later
	/// frame. While paused, speed is forced to 0 before Update moves the vehicle.
	/// </summary>
	void Pause () {
		if (pauseNumbers == 1) {
			isPaused = false;
			pauseGUI.SetActive (false);
		}
		if (pauseNumbers == 2) {
			tankSpeed = 0;
			isPaused = true;
			pauseGUI.SetActive (true);
		}

		if (pauseNumbers > 2) {
			pauseNumbers = 1;
		}
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began && pauseButton.HitTest (touch.position)) {
				pauseNumbers += 1;
			}
		}
	}
	/// <summary>
	/// A BadCollision trigger ends the round as a fail; a cone costs 3 seconds and is destroyed so
	/// it cannot count twice.
	/// </summary>
	void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag == "BadCollision"){
			win = false;
			fail = true;
			areMoving = false;
		}
		if (col.gameObject.tag == "cone"){

			time-=3f;
			Destroy (col.gameObject);
		}

	}
}
