using UnityEngine;


/// <summary>
/// Lazily created singleton for the saved progress and settings. Each value is read from and
/// written to PlayerPrefs under its own name, so it survives a restart.
/// </summary>
public class Preferences
{
    private static Preferences instance;

    private Preferences()
    {
    }

    public static Preferences Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Preferences();
            }
            return instance;
        }
    }

    /// <summary>The level being played, from 1.</summary>
    public int Level
    {
        get { return PlayerPrefs.GetInt("Level", 1); }
        set { PlayerPrefs.SetInt("Level", value); }
    }

    /// <summary>The highest level open; a new player has only level 1.</summary>
    public int LevelUnlock
    {
        get { return PlayerPrefs.GetInt("LevelUnlock", 1); }
        set { PlayerPrefs.SetInt("LevelUnlock", value); }
    }

    /// <summary>Main menu visits.</summary>
    public int RateUs
    {
        get { return PlayerPrefs.GetInt("RateUs", 0); }
        set { PlayerPrefs.SetInt("RateUs", value); }
    }

    public int isRate
    {
        get { return PlayerPrefs.GetInt("isRate", 0); }
        set { PlayerPrefs.SetInt("isRate", value); }
    }

    public bool Reward
    {
        get { return PlayerPrefs.GetInt("Reward", 0) == 1; }
        set { PlayerPrefs.SetInt("Reward", value ? 1 : 0); }
    }
}
