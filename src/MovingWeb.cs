/*
 * Drives a vehicle from the keyboard each frame and decides whether the level is won or failed.
 * Update first moves the vehicle forward by tankSpeed. It then applies the camera choice, input,
 * end panels, pause and countdown, and finally lets the speed coast toward zero when no throttle
 * is held. Reaching a Finish trigger sets the static win flag, while hitting a BadCollision
 * trigger or letting the timer drop below 1 sets the static fail flag. Either outcome stops
 * movement, and these statics are what the GUI class reads and clears.
 */
using System;
using UnityEngine;

public class MovingWeb : MonoBehaviour
{
    public float tankSpeed;
    public bool isPressed;

    public GameObject cameraBack;
    public GameObject cameraAbove;
    public GameObject cameraFront;

    public GUITexture pause;

    public static bool win = false;

    public static bool fail;
    private int currentLevel;
    private int nextLevel;

    public bool isPaused;

    public GameObject winGUI;
    public GameObject failGUI;

    public GUIText timer;
    public float time;

    public int gearShift = 1;
    public int whichCamera = 1;
    private bool areMoving = true;
    public int pauseNumbers = 1;

    void Update()
    {
        currentLevel = Application.loadedLevel;
        nextLevel = Application.loadedLevel + 1;

        // Uses the speed left by the previous frame. Input read below changes the speed only for
        // the next Translate.
        transform.Translate(Vector3.forward * tankSpeed * Time.deltaTime);
        CameraChange();
        Moving();
       
        MenuGUI();
        Pause();
        Timer();

        // Coasting moves the speed 0.05 per frame toward zero and clamps it there. From 10 with no
        // key held, the vehicle stops after 200 frames.
        if (!isPressed)
        {
            if (gearShift == 1 && tankSpeed > 0)
            {
                tankSpeed = Math.Max(0, tankSpeed - 0.05F);
            }

            if (gearShift == 2 && tankSpeed < 0)
            {
                tankSpeed = Math.Min(0, tankSpeed + 0.05F);
            }
        }
    }

  

    void Timer()
    {
        if (areMoving == true && isPaused == false)
        {
            // The text is written before the decrement, and updates stop once time is under 1. So,
            // with frames shorter than half a second, the last text shown is 1.
            timer.text = time.ToString("0");
            time -= Time.deltaTime;

            if (time < 1)
            {
                win = false;
                fail = true;
                areMoving = false;
            }
        }
    }
    void Moving()
    {
        if (areMoving == true && isPaused == false)
        {
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
            {
                isPressed = true;
                gearShift = 1;

                // Steps are applied per frame after the limit check, so the speed can pass 10
                // slightly: 9.9 + 0.15 gives 10.05. Reverse works the same way with 0.05 steps and
                // ends between about -6 and -6.05.
                if (gearShift == 1 && tankSpeed < 10)
                {
                    tankSpeed += 0.15F;
                }
            }

            else if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                isPressed = true;
                gearShift = 2;

                if (gearShift == 2 && tankSpeed > -6)
                {
                    tankSpeed -= 0.05F;
                }

            }

            else
            {
                isPressed = false;
                // With no throttle held, the gear follows the way the vehicle is moving.
                gearShift = tankSpeed < 0 ? 2 : 1;
            }

            // The brake removes 0.1 per frame toward zero and stops there. With no throttle held,
            // coasting adds another 0.05, for 0.15 in total.
            if (Input.GetKey(KeyCode.Space))
            {
                // Holding W and Space together adds 0.15 and then removes 0.1, a net gain of 0.05
                // per frame below the limit.
                if (gearShift == 1)
                {
                    if (tankSpeed > 0)
                    {
                        tankSpeed = Math.Max(0, tankSpeed - 0.1F);
                    }
                }

                if (gearShift == 2)
                {
                    if (tankSpeed < 0)
                    {
                        tankSpeed = Math.Min(0, tankSpeed + 0.1F);
                    }
                }
            }

            if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
            {
                transform.Rotate(new Vector3(0, -45 * Time.deltaTime, 0));
            }

            if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
            {
                transform.Rotate(new Vector3(0, 45 * Time.deltaTime, 0));
            }

            // C cycles the camera through 1, 2, 3 and back to 1. CameraChange runs before Moving
            // in Update, so the new camera appears on the following frame.
            if (Input.GetKeyDown("c"))
            {
                whichCamera = whichCamera + 1;
                if (whichCamera > 3)
                {
                    whichCamera = 1;
                }

            }
        }
    }

    void MenuGUI()
    {

        if (areMoving == false)
        {
            Vector3 closeOffset = new Vector3(1, 1, 1);
            Vector3 openOffset = new Vector3(0, 0, 0);

            // This runs every frame once movement has stopped. The hidden panel moves by (1,1,1)
            // each frame, while the shown one stays in place because openOffset is zero. If both
            // flags are set, the fail branch runs last and its panel stays active.
            tankSpeed = 0;

            if (win == true)
            {
                winGUI.active = true;
                failGUI.active = false;
                winGUI.transform.position = winGUI.transform.position + openOffset;
                failGUI.transform.position = failGUI.transform.position + closeOffset;
            }

            if (fail == true)
            {
                winGUI.active = false;
                failGUI.active = true;
                winGUI.transform.position = winGUI.transform.position + closeOffset;
                failGUI.transform.position = failGUI.transform.position + openOffset;
            }
        }
    }

    void CameraChange()
    {
        if (whichCamera == 1)
        {
            cameraBack.active = true;
            cameraAbove.active = false;
            cameraFront.active = false;
        }

        if (whichCamera == 2)
        {
            cameraBack.active = false;
            cameraAbove.active = false;
            cameraFront.active = true;
        }

        if (whichCamera == 3)
        {
            cameraBack.active = false;
            cameraAbove.active = true;
            cameraFront.active = false;
        }
    }

    void Pause()
    {
        // The state checks come before the click check, so a click takes effect the next frame.
        // Example: paused at 2, a click makes it 3; the next frame resets it to 1 while isPaused
        // is still true, and the frame after clears isPaused.
        if (pauseNumbers == 1)
        {
            isPaused = false;
        }

        if (pauseNumbers == 2)
        {
            isPaused = true;
            tankSpeed = 0;
        }

        if (pauseNumbers >= 3)
        {
            pauseNumbers = 1;
        }

        if (pause.HitTest(Input.mousePosition))
        {
            if (Input.GetMouseButtonDown(0))
            {
                pauseNumbers++;
            }
        }

    }

    /// <summary>
    /// Neither case checks areMoving, so a later trigger still overwrites an earlier result.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Finish")
        {
            win = true;
            fail = false;
            areMoving = false;
        }

        if (col.gameObject.tag == "BadCollision")
        {
            win = false;
            fail = true;
            areMoving = false;
        }
    }
}
