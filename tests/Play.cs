using System.Linq;
using UnityEngine;

/// <summary>Starts the game as the example joins it, on a fresh engine, and drives it with the example's commands.</summary>
static class Play
{
    public static void Start(int scene, params (string key, object value)[] prefs) => Start(false, scene, prefs);

    /// <summary>Loads the scene (pc: the PC build) with these preferences stored; no frame has run yet.</summary>
    public static void Start(bool pc, int scene, params (string key, object value)[] prefs)
    {
        Engine.Reset();
        // The scripts' statics outlive a scene, as they would a game's launch: back to their first values.
        MainMenu.mainMenu = true;
        MainMenu.levelSelect = false;
        MovingPhone.win = MovingPhone.fail = MovingPhone.isPaused = false;
        MovingPhone.areMoving = true;
        MovingPhone.pauseNumbers = 1;
        MovingPhone.wheels = 0;
        MovingPhone.time = 60;
        MovingWeb.win = MovingWeb.fail = false;
        LoadingRo.canRotate = false;
        foreach (var (key, value) in prefs)
        {
            if (value is int i)
                PlayerPrefs.SetInt(key, i);
            else if (value is float f)
                PlayerPrefs.SetFloat(key, f);
            else
                PlayerPrefs.SetString(key, (string)value);
        }
        Scenes.Register(pc);
        Engine.Load(scene);
    }

    public static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Commands.Run(command);
    }

    public static GameObject Get(string name) => Engine.Objects.First(o => o.name == name);

    public static bool Shown(string name) => Get(name).activeInHierarchy;

    public static string Texture(string name) => Get(name).GetComponent<GUITexture>().texture.name;

    public static string Text(string name) => Get(name).GetComponent<GUIText>().text;

    public static string[] Lines(string start) => Engine.log.Where(l => l.StartsWith(start)).ToArray();
}
