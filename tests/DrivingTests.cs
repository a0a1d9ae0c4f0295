/*
 * Drives the tank in a level through a scripted harness and asserts on what follows. Play.Start
 * loads a level, optionally with seeded PlayerPrefs pairs. A leading true goes with the keyboard
 * controller MovingWeb, and without it the touch controller MovingPhone is read. Play.Run then
 * feeds timed holds, taps, keys and waits, and the assertions read controller fields, shown GUI
 * objects, textures and Engine.Objects. Every scenario opens with its own Play.Start call.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Driving by touch (MovingPhone) and by keyboard (MovingWeb), the wheels, the cone, the mine and the wall.</summary>
public class DrivingTests
{
    [Fact]
    public void TouchPedalsSteeringGearAndCameraButtonDriveTheTank()
    {
        Play.Start(1);
        var tank = Play.Get("player").GetComponent<MovingPhone>();
        Play.Run("hold gasPedal 0.5");
        Assert.True(tank.tankSpeed > 4);
        Play.Run("hold brakePedal 0.5");
        Assert.True(Math.Abs(tank.tankSpeed) < 0.3f);
        Play.Run("hold right 0.5");
        // Holding right for 0.5 s gives +22.5 degrees, so steering turns 45 degrees per second.
        // Holding left for 1 s then swings back 45 degrees, to -22.5. Both are compared to one
        // decimal place.
        Assert.Equal(22.5f, tank.transform.localEulerAngles.y, 1);
        Play.Run("hold left 1");
        Assert.Equal(-22.5f, tank.transform.localEulerAngles.y, 1);
        // One tap on gear shows the gearShift2 texture, and the gas pedal then drives backwards,
        // giving a negative tankSpeed.
        Play.Run("tap gear");
        Assert.Equal("gearShift2", Play.Texture("gear"));
        Play.Run("hold gasPedal 0.5");
        Assert.True(tank.tankSpeed < -2);
        Play.Run("tap cameraButton");
        Assert.True(Play.Shown("cameraAbove"));
        // A second tap on gear returns to gearShift1, so the gear toggles between two states.
        Play.Run("tap gear");
        Assert.Equal("gearShift1", Play.Texture("gear"));
    }

    [Fact]
    public void EachLevelHasItsTimeLimit()
    {
        // The pairs sit at the edges of each band: levels 3 and 10 share 140, and levels 11 and 20
        // share 160. One frame runs before the timer text is read.
        foreach (var (level, limit) in new[] { (1, "60"), (2, "120"), (3, "140"), (10, "140"), (11, "160"), (20, "160") })
        {
            Play.Start(level);
            Engine.Frame();
            Assert.Equal(limit, Play.Text("timer"));
        }
    }

    [Fact]
    public void AConeCostsThreeSecondsAndIsRemoved()
    {
        Play.Start(1);
        Engine.Frame();
        float before = MovingPhone.time;
        // Placing the player at z = 11 reaches the cone within a single frame.
        Play.Get("player").transform.position = new Vector3(0, 0, 11);
        Engine.Frame();
        // The expected time is the penalty of 3 plus the normal drain for the frame just run,
        // compared to three decimal places.
        Assert.Equal(before - 3 - Time.deltaTime, MovingPhone.time, 3);
        Assert.DoesNotContain(Engine.Objects, o => o.name == "cone");
    }

    [Fact]
    public void AllFourWheelsStoppedInTheFinishWinAndStoreTheTimeLeftOnlyWhenItBeatsTheStoredOne()
    {
        Play.Start(1);
        Play.Run("hold gasPedal 3");
        // After 3 s on the gas all four wheels count as inside the finish, yet the round is not
        // won. A further 3 s wait is needed before win turns true.
        Assert.Equal(4, MovingPhone.wheels);
        Assert.False(MovingPhone.win);
        Play.Run("wait 3");
        Assert.True(MovingPhone.win);
        Assert.True(Play.Shown("winGUI"));
        Assert.Equal(MovingPhone.time, PlayerPrefs.GetFloat("TimeRating1"));

        // With 59 stored and a 2 s drive plus a 3 s wait, about 5 s are spent. Less time is left
        // than the stored 59, so the stored value stays.
        Play.Start(1, ("TimeRating1", 59f));
        Play.Run("hold gasPedal 2", "wait 3");
        Assert.True(MovingPhone.win);
        Assert.Equal(59f, PlayerPrefs.GetFloat("TimeRating1"));
    }

    [Fact]
    public void RunningOutOfTimeOrIntoTheWallFails()
    {
        Play.Start(1);
        // The 60 s limit of level 1 is bracketed: at 59.9 s the round is still running, and at
        // 60.1 s it fails.
        Play.Run("wait 59.9");
        Assert.False(MovingPhone.fail);
        Play.Run("wait 0.2");
        Assert.True(MovingPhone.fail);
        Assert.True(Play.Shown("failGUI"));

        Play.Start(1);
        // Steering right into the wall fails the round while the mine is left in the scene, which
        // tells a wall failure apart from a mine failure.
        Play.Run("hold right gasPedal 1", "hold gasPedal 1");
        Assert.True(MovingPhone.fail);
        Assert.Contains(Engine.Objects, o => o.name == "mine");
    }

    [Fact]
    public void TheMineFailsTheRoundExplodesAndIsRemoved()
    {
        Play.Start(1);
        Play.Run("hold left gasPedal 1", "hold gasPedal 1");
        Assert.True(MovingPhone.fail);
        Assert.True(Play.Shown("failGUI"));
        Assert.Contains(Engine.Objects, o => o.name == "explosion(Clone)");
        Assert.DoesNotContain(Engine.Objects, o => o.name == "mine");
    }

    [Fact]
    public void KeysDriveBrakeReverseSteerAndSwitchTheCamera()
    {
        Play.Start(true, 1);
        var tank = Play.Get("player").GetComponent<MovingWeb>();
        Play.Run("key W 0.5");
        Assert.True(tank.tankSpeed > 4);
        Play.Run("key Space 0.5");
        Assert.True(tank.tankSpeed < 0.5f);
        Play.Run("key UpArrow 0.2");
        Assert.True(tank.tankSpeed > 1);
        // A brief S followed by a wait leaves tankSpeed at exactly zero. Holding S for a full
        // second then shifts to gear 2 and reverses.
        Play.Run("key S 0.1", "wait 2");
        Assert.Equal(0, tank.tankSpeed);
        Play.Run("key S 1");
        Assert.Equal(2, tank.gearShift);
        Assert.True(tank.tankSpeed < 0);
        // Brief arrow taps leave gearShift at 2.
        Play.Run("key UpArrow 0.05", "key DownArrow 0.05");
        Assert.Equal(2, tank.gearShift);
        Play.Run("key C");
        Assert.True(Play.Shown("cameraFront"));
        // Each 0.5 s key press moves the yaw by 22.5 degrees, the same rate as touch steering. The
        // sequence runs -22.5, -45, -22.5 and back to 0.
        foreach (var (key, yaw) in new[] { ("A", -22.5f), ("LeftArrow", -45f), ("D", -22.5f), ("RightArrow", 0f) })
        {
            Play.Run($"key {key} 0.5");
            Assert.Equal(yaw, tank.transform.localEulerAngles.y, 1);
        }
    }

    [Fact]
    public void AClickOnThePauseTexturePausesAndTheFinishWinsOrTheClockFails()
    {
        Play.Start(true, 1);
        var tank = Play.Get("player").GetComponent<MovingWeb>();
        Play.Run("click pauseButton");
        // MovingWeb keeps time on the instance, while MovingPhone keeps it as a static.
        float paused = tank.time;
        Play.Run("wait 1");
        Assert.True(tank.isPaused);
        Assert.Equal(paused, tank.time);
        Play.Run("click pauseButton", "key W 3");
        Assert.True(MovingWeb.win);
        Assert.True(Play.Shown("winGUI"));

        Play.Start(true, 1);
        // The keyboard round has already failed by 59.1 s.
        Play.Run("wait 59.1");
        Assert.True(MovingWeb.fail);
        Assert.True(Play.Shown("failGUI"));
    }

    [Fact]
    public void PauseNumbersWrapBackToRunning()
    {
        Play.Start(1);
        // Two taps leave pauseNumbers at 1 and the round running, so the counter wraps back
        // instead of growing.
        Play.Run("tap pauseButton");
        Assert.True(MovingPhone.isPaused);
        Play.Run("tap pauseButton", "wait 0.05");
        Assert.False(MovingPhone.isPaused);
        Assert.Equal(1, MovingPhone.pauseNumbers);

        Play.Start(true, 1);
        var tank = Play.Get("player").GetComponent<MovingWeb>();
        Play.Run("click pauseButton");
        Assert.True(tank.isPaused);
        Play.Run("click pauseButton", "wait 0.05");
        Assert.False(tank.isPaused);
        Assert.Equal(1, tank.pauseNumbers);
    }

    [Fact]
    public void CameraNumbersWrapBackToTheRearCamera()
    {
        Play.Start(1);
        // The three cameras cycle, and three presses return to the rear camera with whichCamera at
        // 1. The first press shows cameraAbove on touch and cameraFront on keyboard.
        Play.Run("tap cameraButton", "tap cameraButton", "tap cameraButton");
        Assert.True(Play.Shown("cameraBack"));
        Assert.Equal(1, Play.Get("player").GetComponent<MovingPhone>().whichCamera);

        Play.Start(true, 1);
        Play.Run("key C", "key C", "key C");
        Assert.True(Play.Shown("cameraBack"));
        Assert.Equal(1, Play.Get("player").GetComponent<MovingWeb>().whichCamera);
    }
}
