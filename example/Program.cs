using System;
using UnityEngine;

/// <summary>
/// The start: plays the game from the splash screen, one command a line on standard input (see
/// the README).
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Player.Run(Console.In);
    }
}
