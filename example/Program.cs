using System;
using UnityEngine;

/// <summary>
/// The start: loads scene 0 (the Splash screen with the argument "splash") and reads one command a
/// line until the input ends or the game quits. PlayerPrefs live in playerprefs.txt in the folder
/// that it starts from, so a second start is a second launch.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Splash = args.Length > 0 && args[0] == "splash";
        Host.Start("playerprefs.txt", 0);
        Console.WriteLine(Host.Help);
        Host.Show();
        string line;
        while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
            Host.Command(line);
    }
}
