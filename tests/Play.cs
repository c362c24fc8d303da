using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's player is one per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Boots the start's scenes with a PlayerPrefs file of the tests' own, plays commands as the
/// start reads them, and keeps what the game prints.
/// </summary>
public abstract class Play : IDisposable
{
    private readonly StringWriter output = new StringWriter();
    private readonly TextWriter console = Console.Out;

    protected Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "tests-PlayerPrefs.txt");
        File.Delete(PlayerPrefs.path);
        Console.SetOut(output);
        Scenes.Register();
        Player.Boot();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>Plays the commands and returns what they printed.</summary>
    protected string Do(params string[] commands)
    {
        int start = output.ToString().Length;
        foreach (string command in commands)
        {
            Player.Command(command);
        }
        return output.ToString().Substring(start);
    }

    protected static GameObject O(string name)
    {
        return Player.Lookup(name);
    }

    protected static bool Active(string name)
    {
        return Player.Lookup(name).activeInHierarchy;
    }

    protected static bool Playing(string name)
    {
        return O(name).GetComponent<AudioSource>().isPlaying;
    }

    protected void ToMainMenu()
    {
        Do("click Menu1 OnNextMenu", "wait 0.02");
    }

    protected void ToLevelSelection()
    {
        ToMainMenu();
        Do("click MainMenuUI Play", "wait 0.02");
    }

    /// <summary>Through the menus into the gameplay scene at level n, unlocked for the purpose.</summary>
    protected void StartLevel(int n)
    {
        Preferences.Instance.LevelUnlock = n;
        ToLevelSelection();
        Do("click LevelSelection StoryBoardMethod " + n, "click LevelSelection getLevel", "wait 0.02");
    }
}
