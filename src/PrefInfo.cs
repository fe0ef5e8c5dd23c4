using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Saved progress over PlayerPrefs. "Unlocked" means passed: a level is unlocked when it is at or
/// below the mode's unlocked count, so level 0 and below always are.
/// </summary>
public static class PrefInfo
{
    public static string[] modeName = Enum.GetNames(typeof(GameMode));

    public static int GetTotalUnlockedLevel(GameMode mode)
    {
        return PlayerPrefs.GetInt("TotalUnlockedLevel_" + modeName[(int)mode], 0);
    }

    public static void SetTotalUnlockedLevel(int value, GameMode mode)
    {
        PlayerPrefs.SetInt("TotalUnlockedLevel_" + modeName[(int)mode], value);
    }

    public static bool IsThisLevelUnlocked(int level, GameMode mode)
    {
        return level <= GetTotalUnlockedLevel(mode);
    }

    public static int GetTotalStarForLevel(int level, GameMode mode)
    {
        return PlayerPrefs.GetInt("TotalStar_" + modeName[(int)mode] + "_" + level, 0);
    }

    public static int GetTotalFinishedLevel(GameMode mode)
    {
        int result = 0;
        for (int level = 1; level <= Controller.GetTotalLevel(mode); level++)
        {
            if (GetTotalStarForLevel(level, mode) > 0)
            {
                result++;
            }
        }
        return result;
    }

    public static int GetSelectedLevel(GameMode mode)
    {
        return PlayerPrefs.GetInt("SelectedLevel_" + modeName[(int)mode], 1);
    }

    public static void SetSelectedLevel(int level, GameMode mode)
    {
        PlayerPrefs.SetInt("SelectedLevel_" + modeName[(int)mode], level);
    }

    /// <summary>
    /// Ads stay on unless a purchase was saved; nothing in the game saves one.
    /// </summary>
    public static bool IsUsingAd()
    {
        return PlayerPrefs.GetInt("Purchased", 0) == 0;
    }

    public static string GetLastUnlockedLevelsData()
    {
        return PlayerPrefs.GetString("LastUnlockedLevelsData", "");
    }

    public static string GetLastPlayerPassedData()
    {
        return PlayerPrefs.GetString("LastPlayerPassedData", "");
    }

    public static DateTime SetNextLevelTime(DateTime time)
    {
        PlayerPrefs.SetString("NextLevelTime", time.ToString("o"));
        return time;
    }

    public static DateTime GetNextLevelTime(DateTime fallback)
    {
        if (!PlayerPrefs.HasKey("NextLevelTime"))
        {
            return fallback;
        }
        return DateTime.Parse(PlayerPrefs.GetString("NextLevelTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }
}
