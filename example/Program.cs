// The example plays the engine's part: it registers the game's scenes, starts the first one and turns
// typed lines (see Commands and README.md) into the player's input until the input ends.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "playerprefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null) Commands.Run(line);
    }

    // The game's start: the save file, the scenes, the logo scene first.
    public static void Start(string saveFile)
    {
        PlayerPrefs.FilePath = saveFile;
        Scenes.Register();
        Engine.Boot("Preload");
    }
}
