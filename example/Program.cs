using System;
using UnityEngine;

/// <summary>
/// Opens the splash scene, then runs the commands typed on standard input, one a line.
/// PlayerPrefs live in playerprefs.txt in the current folder, so a second start goes on from the
/// first.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Engine.Reset("playerprefs.txt");
        Scenes.Register();
        Engine.Load("Splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected)
            {
                Console.WriteLine("> " + line);
            }
            Commands.Run(line);
        }
    }
}
