using System;
using System.Linq;
using UnityEngine;

// The host: builds the scenes, starts scene 0 and runs one typed command a line (see Commands) until
// the input ends or the game quits; the preferences live in playerprefs.txt. --pc starts the PC build.
Engine.UsePrefsFile("playerprefs.txt");
Scenes.Register(args.Contains("--pc"));
Engine.Load(0);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
    Commands.Run(line);
PlayerPrefs.Save();
