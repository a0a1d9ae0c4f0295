/*
 * Turns one typed line into input and steps Engine one frame at a time until that input has played
 * out. Run reads the command and an optional trailing number of seconds, resolves the other words
 * to GUITextures by object name or to KeyCodes, and logs the line instead of running it when the
 * words don't fit the command. Input goes into Engine's per-frame fields, and Frame records in the
 * shared loaded flag whether that frame switched scenes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's input: one typed command runs frames of 1/60 s with that input as the touch screen,
/// keyboard and mouse. Input is followed by one frame without it, as the game goes on after a finger
/// or key lifts, and a frame that loaded a scene by another, so that the new scene starts.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // RemoveEmptyEntries lets repeated spaces separate words, and a blank line yields no words
        // and does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        if (words.Count == 0)
            return;
        var command = words[0];
        words.RemoveAt(0);
        int frames = 1;
        bool timed = false;
        // Only hold, key and wait take a duration, and only as the last word: "hold gasPedal 0.5"
        // gives 30 frames and leaves just gasPedal. Without a number, frames stays 1.
        if ((command == "hold" || command == "key" || command == "wait") && words.Count > 0
            && float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            frames = (int)Math.Round(seconds * 60);
            timed = true;
            words.RemoveAt(words.Count - 1);
        }
        // Both lists are built for every command and line up with words by index; a word that
        // names no object with a GUITexture, or no KeyCode (case ignored), gives null.
        var textures = words.Select(Texture).ToList();
        var keys = words.Select(w => Enum.TryParse<KeyCode>(w, true, out var key) ? key : (KeyCode?)null).ToList();
        bool read = command switch
        {
            "tap" or "click" => words.Count == 1 && textures[0] != null,
            "hold" => words.Count > 0 && textures.All(t => t != null),
            "key" => words.Count > 0 && keys.All(k => k != null),
            "wait" => words.Count == 0 && timed,
            "show" or "prefs" => words.Count == 0,
            _ => false,
        };
        if (!read)
        {
            Engine.Log("can't read: " + line);
            return;
        }
        loaded = false;
        switch (command)
        {
            case "tap":
                Touch(textures, TouchPhase.Began);
                Touch(textures, TouchPhase.Ended);
                break;
            case "hold":
                Touch(textures, TouchPhase.Began);
                // A hold of n frames runs n + 2 touch frames, counting Began and Ended, and then
                // the closing frame with no touch.
                for (int i = 0; i < frames; i++)
                    Touch(textures, TouchPhase.Stationary);
                Touch(textures, TouchPhase.Ended);
                break;
            case "click":
                // The press is placed at the texture's centre, and on the down frame the engine
                // sends OnMouseDown to every active GUITexture that the point hits.
                Engine.mousePosition = Centre(textures[0]);
                Engine.mouseDown = true;
                Frame();
                Engine.mouseUp = true;
                Frame();
                break;
            case "key":
                // The engine clears keysPressed after each frame, so the keys count as newly
                // pressed only on the first frame, while keysHeld stays until it is cleared here.
                Engine.keysHeld.UnionWith(keys.Select(k => k.Value));
                Engine.keysPressed.UnionWith(Engine.keysHeld);
                for (int i = 0; i < frames; i++)
                    Frame();
                Engine.keysHeld.Clear();
                break;
            case "wait":
                for (int i = 0; i < frames; i++)
                    Frame();
                break;
            case "show":
                Show();
                break;
            case "prefs":
                foreach (var pref in Engine.Prefs)
                    Console.WriteLine(pref);
                break;
        }
        // wait, show and prefs get no closing frame because they put in no input.
        if (command is "tap" or "hold" or "click" or "key")
            Frame();
        // Each frame overwrites loaded, so a scene that loads another on its first frame keeps
        // this loop going until a frame loads nothing or the game quits.
        while (loaded && !Engine.quit)
            Frame();
    }

    static bool loaded;

    static void Frame()
    {
        if (!Engine.quit)
            loaded = Engine.Frame();
    }

    static void Touch(List<GUITexture> textures, TouchPhase phase)
    {
        // Touches last one frame, so each phase needs its own frame, and every named texture gets
        // a touch at its centre.
        Engine.touches.AddRange(textures.Select(t => new Touch { phase = phase, position = new Vector2(Centre(t).x, Centre(t).y) }));
        Frame();
    }

    /// <summary>
    /// Hidden objects count too, so a button on an inactive panel still resolves and gets touched.
    /// </summary>
    static GUITexture Texture(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.GetComponent<GUITexture>() != null)?.GetComponent<GUITexture>();

    /// <summary>
    /// Positions are screen fractions, so (0.5, 0.08) on the default 960 by 540 screen gives (480,
    /// 43.2), the same centre that HitTest uses.
    /// </summary>
    static Vector3 Centre(GUITexture texture) => new Vector3(texture.transform.position.x * Screen.width, texture.transform.position.y * Screen.height, 0);

    /// <summary>What the screen shows.</summary>
    static void Show()
    {
        Console.WriteLine($"scene {Application.loadedLevel} {Application.loadedLevelName}");
        var live = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
        foreach (var camera in live.Where(o => o.name is "cameraBack" or "cameraAbove" or "cameraFront"))
            Console.WriteLine("camera " + camera.name);
        Console.WriteLine("objects: " + string.Join(", ", live.Where(o => o.transform.parent == null && o.GetComponent<GUITexture>() == null).Select(o => o.name)));
        foreach (var texture in live.Select(o => o.GetComponent<GUITexture>()).Where(t => t != null))
            Console.WriteLine($"texture {texture.name}: {texture.texture?.name}");
        foreach (var text in live.Select(o => o.GetComponent<GUIText>()).Where(t => t != null))
            Console.WriteLine($"text {text.name}: \"{text.text}\" {text.color}");
        var player = live.FirstOrDefault(o => o.name == "player");
        if (player != null)
            Console.WriteLine("player at " + player.transform.position);
    }
}
