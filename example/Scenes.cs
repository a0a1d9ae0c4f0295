/*
 * Builds each scene in code when Engine loads it: Register adds one builder for each build index,
 * and a builder makes GameObjects, collider boxes and screen-fraction GUITextures, then adds the
 * game's scripts. Wire fills a script's public fields by reflection and looks objects up by name
 * at the moment it runs, so each script is wired only after the objects its fields name exist. The
 * Menu and Level builders capture the PC flag.
 */
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The game's 23 scenes in build order, built in code as the editor's scenes and Inspector would:
/// each script's public fields are wired to the objects of the same name, or to those given, and
/// every texture is a blank placeholder named after its field or its object.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Index i is the select-screen button of level i + 1, and the same order feeds the
    /// Level{n}Display wiring.
    /// </summary>
    static readonly string[] levelButtons =
    {
        "levelFirst", "levelSecond", "levelThird", "levelForth", "levelFifth", "levelSix", "levelSeven",
        "levelEight", "levelNine", "levelTen", "levelEleven", "levelTwelve", "levelThirteen", "levelFourteen",
        "levelFifteen", "levelSixteen", "levelSeventeen", "levelEighteen", "levelNineteen", "levelTwenty",
    };

    /// <summary>Registers the scenes; pc is the PC build (MainMenu.isPC, levels driven by MovingWeb).</summary>
    public static void Register(bool pc)
    {
        // Build order: Menu is index 0, Level1 to Level20 are 1 to 20, Loading is 21 and
        // LevelStartAd is 22; all twenty levels share one builder.
        Engine.AddScene("Menu", () => Menu(pc));
        for (int n = 1; n <= 20; n++)
            Engine.AddScene("Level" + n, () => Level(pc));
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("LevelStartAd", LevelStartAd);
    }

    static void Menu(bool pc)
    {
        var menuGUI = Make("menuGUI");
        Button("playButton", menuGUI, 0.5f, 0.08f, 0.21f, 0.1f);
        Button("moreGamesButton", menuGUI, 0.5f, 0.93f, 0.27f, 0.1f);
        var selectGUI = Make("selectGUI");
        selectGUI.SetActive(false);
        for (int i = 0; i < 20; i++)
            Button(levelButtons[i], selectGUI, 0.2f + 0.15f * (i % 5), 0.78f - 0.17f * (i / 5), 0.1f, 0.13f);
        Button("backButton", selectGUI, 0.15f, 0.08f, 0.21f, 0.1f);
        Button("moreGamesSelectButton", selectGUI, 0.8f, 0.08f, 0.27f, 0.1f);
        // The array is built after the level buttons exist, so Find resolves each Level{n}Display
        // to the GUITexture of button n.
        Wire(Make("score", selectGUI).AddComponent<ScoreScript>(),
            levelButtons.Select((button, i) => ($"Level{i + 1}Display", Find(button, typeof(GUITexture)))).ToArray());

        var menu = Make("menu");
        menu.AddComponent<AudioSource>();
        var mainMenu = menu.AddComponent<MainMenu>();
        // isPC is not an Object field, so Wire keeps this value.
        mainMenu.isPC = pc;
        Wire(mainMenu, ("menuObject", menuGUI), ("selectObject", selectGUI));

        Make("AdmobVNTISObject").AddComponent<AdmobVNTIS>();
        // Root-level buttons run down the right edge at y 0.25 to 0.85, each with the script of
        // its own name.
        Button("clickToShowBanner", null, 0.95f, 0.25f, 0.06f, 0.1f).gameObject.AddComponent<clickToShowBanner>().gameObject.AddComponent<GUIText>();
        Button("clickToHideBanner", null, 0.95f, 0.4f, 0.06f, 0.1f).gameObject.AddComponent<clickToHideBanner>();
        Button("clickToShowMargin", null, 0.95f, 0.55f, 0.06f, 0.1f).gameObject.AddComponent<clickToShowMargin>();
        Button("clickToShowMarginAndThenAlign", null, 0.95f, 0.7f, 0.06f, 0.1f).gameObject.AddComponent<clickToShowMarginAndThenAlign>();
        Button("clickToShowRules", null, 0.95f, 0.85f, 0.06f, 0.1f).gameObject.AddComponent<clickToShowRules>();
    }

    /// <summary>
    /// One track for all levels: the tank faces +z with a cone straight ahead and the finish further
    /// on; a mine lies to the left of the track and a wall runs along its right.
    /// </summary>
    static void Level(bool pc)
    {
        // Only the player and the mine have solid boxes, so the player meeting the mine raises
        // OnCollisionEnter, and meeting the wheels, cone, finish or wall raises OnTriggerEnter.
        var player = Make("player");
        Box(player, 2, 1, 3, false);
        Make("turret", player).AddComponent<AudioSource>();
        foreach (var (x, z) in new[] { (-1f, -1.2f), (1f, -1.2f), (-1f, 1.2f), (1f, 1.2f) })
        {
            var wheel = Make("wheel", player, x, z);
            wheel.AddComponent<Wheels>();
            Box(wheel, 0.4f, 0.4f, 0.4f, true);
        }
        Make("cameraBack");
        Make("cameraAbove");
        Make("cameraFront");
        Box(Make("cone", null, 0, 12, "cone"), 1, 1, 1, true);
        // Boxes are centred on their position: the finish spans z 20 to 40, and the 1-wide wall at
        // x 5.5 meets the 2-wide player once their centres are within 1.5 on x.
        Box(Make("Finish", null, 0, 30, "Finish"), 6, 2, 20, true);
        var mine = Make("mine", null, -5, 10);
        Box(mine, 4, 1, 8, false);
        // The explosion prefab is not among the scene's objects, so it is given here, not looked
        // up.
        Wire(mine.AddComponent<Exp>(), ("exp", Engine.Prefab("explosion")));
        Box(Make("wall", null, 5.5f, 20, "BadCollision"), 1, 2, 40, true);

        var gameplayGUI = Make("gameplayGUI");
        Button("gasPedal", gameplayGUI, 0.96f, 0.3f, 0.09f, 0.38f);
        Button("brakePedal", gameplayGUI, 0.6f, 0.135f, 0.12f, 0.25f);
        Button("left", gameplayGUI, 0.1f, 0.12f, 0.13f, 0.18f);
        Button("right", gameplayGUI, 0.26f, 0.12f, 0.13f, 0.18f);
        Button("gear", gameplayGUI, 0.45f, 0.1f, 0.08f, 0.12f);
        Button("cameraButton", gameplayGUI, 0.78f, 0.1f, 0.08f, 0.12f);
        Text("timer", gameplayGUI);
        var pauseButton = Button("pauseButton", null, 0.96f, 0.9f, 0.08f, 0.12f);
        Panel("pauseGUI", 0.245f, "resume", "pauseRetry", "pauseSelect", "pauseMoreGames");
        var winGUI = Panel("winGUI", 0.69f, "next", "retry", "select", "moreGames");
        // The null keeps slot 0 empty, so retryFail lines up with retry at y 0.72.
        Panel("failGUI", 0.69f, null, "retryFail", "selectFail", "moreGamesFail");
        var winScore = Make("WinScore", winGUI);
        Wire(winScore.AddComponent<WinScore>(), ("level", Button("level", winScore, 0.96f, 0.65f, 0.06f, 0.1f)), ("timer", Text("winTimer", winScore)));

        var gui = Make("gui");
        gui.AddComponent<AudioSource>();
        // This is wired once every named object of the level exists, because the lookups happen at
        // this call.
        Wire(gui.AddComponent<GUI>());
        if (pc)
            Wire(player.AddComponent<MovingWeb>(), ("pause", pauseButton), ("time", Limit(Application.loadedLevel)));
        else
            Wire(player.AddComponent<MovingPhone>());
    }

    /// <summary>The time limit that MovingPhone.Start gives a level, for MovingWeb's Inspector value.</summary>
    static float Limit(int level) => level == 1 ? 60 : level == 2 ? 120 : level <= 10 ? 140 : 160;

    static void Loading()
    {
        Make("loading").AddComponent<Loading>();
        Make("loadingObject").AddComponent<LoadingRo>();
        Make("clicktoloadinterstitial").AddComponent<clicktoloadinterstitial>();
        Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
    }

    static void LevelStartAd()
    {
        Make("levelStartAd").AddComponent<LevelStartAd>();
        Make("AdmobMIRETRAInterstitialObject").AddComponent<AdmobMIRETRA_Interstitial>();
    }

    /// <summary>
    /// y is always 0, so x and z place an object on the flat track.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, float x = 0, float z = 0, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, 0, z);
        return o;
    }

    static void Box(GameObject o, float x, float y, float z, bool trigger)
    {
        var box = o.AddComponent<Collider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
    }

    /// <summary>A GUITexture centred at (x, y) of the screen, w by h of it.</summary>
    static GUITexture Button(string name, GameObject parent, float x, float y, float w, float h)
    {
        var o = Make(name, parent);
        // Position and scale are screen fractions, as HitTest reads them: a button at (0.5, 0.08),
        // 0.21 by 0.1, covers x 379.2 to 580.8 and y 16.2 to 70.2 on 960 by 540.
        o.transform.localPosition = new Vector3(x, y, 0);
        o.transform.localScale = new Vector3(w, h, 0);
        var texture = o.AddComponent<GUITexture>();
        texture.texture = new Texture2D { name = name };
        return texture;
    }

    static GUIText Text(string name, GameObject parent) => Make(name, parent).AddComponent<GUIText>();

    /// <summary>A hidden panel of buttons, one under another; null leaves a place empty.</summary>
    static GameObject Panel(string name, float x, params string[] buttons)
    {
        var panel = Make(name);
        panel.SetActive(false);
        for (int i = 0; i < buttons.Length; i++)
            if (buttons[i] != null)
                Button(buttons[i], panel, x, 0.9f - 0.18f * i, 0.42f, 0.16f);
        return panel;
    }

    /// <summary>Sets each public field: the value given, else a blank texture or the object of that name.</summary>
    static void Wire(Component script, params (string field, object value)[] given)
    {
        foreach (var field in script.GetType().GetFields())
        {
            if (field.IsStatic)
                continue;
            // With no match, FirstOrDefault gives the default tuple, whose value is null, so a
            // given null counts as not given.
            object value = given.FirstOrDefault(g => g.field == field.Name).value;
            // A Texture2D field that isn't given always gets a fresh blank texture and is never
            // looked up. Fields that aren't UnityEngine.Object, such as numbers and bools, stay as
            // they are unless given.
            if (value == null && field.FieldType == typeof(Texture2D))
                value = new Texture2D { name = field.Name };
            else if (value == null && typeof(Object).IsAssignableFrom(field.FieldType))
                value = Find(field.Name, field.FieldType);
            // A name with no object leaves the field unchanged.
            if (value != null)
                field.SetValue(script, value);
        }
    }

    static object Find(string name, Type type)
    {
        var o = Engine.Objects.FirstOrDefault(g => g.name == name);
        // The first object of that name wins, active or not, so a field named after the wheels
        // gets the first of the four. Any type other than GameObject gets the component named by
        // the type's name.
        return o == null || type == typeof(GameObject) ? o : o.GetComponent(type.Name);
    }
}
