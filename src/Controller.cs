/*
 * Central game hub kept as a singleton. Awake loads saved unlock and passed-player data with JSON
 * defaults, seeds per-mode unlock counters, checks the app identifier and opens the menu.
 * ActiveGame and PrepareMenu switch between the menu and GameController, cleaning before each
 * setup. Static tables indexed by the integer value of GameMode give level and chapter counts, and
 * fixed slots 35 to 37 in the colour arrays serve hardest, challenge and halloween.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class Controller : MonoBehaviour
{

    #region Static Properties
    /// <summary>
    /// Indexed by (int)GameMode; each entry times the matching totalChapterList entry equals
    /// totalLevelList, e.g. 28 × 20 = 560. Only four entries exist while TOTAL_MODE is 5, so the
    /// getters below fall back to 0 for index 4.
    /// </summary>
    public static int[] totalLevelPerChapterList = new int[] { 28, 6, 18, 16 };

    public static int[] totalChapterList = new int[] { 20, 9, 1, 2 };

    public static int[] totalLevelList = new int[] { 560, 54, 18, 32 };

    public static string[] chapterNames = new string[] { "普通", "章节", "每日", "万圣节", "海洋" };

    public static int TOTAL_MODE = 5;

    /// <summary>
    /// Hours added to the unlock time after each daily level is cleared.
    /// </summary>
    public static double dailyWaitTime = 24.0f;

    /// <summary>
    /// Slots 35, 36 and 37 in backGroundColors and themeMaterials; those arrays must be long enough
    /// to hold them.
    /// </summary>
    public static int hardestModeID = 35;

    public static int dailyModeID = 36;

    public static int halloweenModeID = 37;

    /// <summary>
    /// Filled from JSON in Awake and read with a 10000 fallback for missing ids.
    /// </summary>
    public static List<int> hardestModeUnlockedLevels = new List<int>();

    public static Controller Instance { get; set; }

    public static string storeLink = "https://weibo.com/examplestudio";

    public static string storeLink_IOS = "https://itunes.apple.com/us/app/cut-it-ultra-sharp/idYOUR_APP_ID?ls=1&mt=8";

    public static string fanpageLink = "https://weibo.com/examplestudio";

    public static int versionCode = 47;

    #endregion
    #region Properties

    public string json;

    public string json_daily;

    public string defaultUnlockedLevelsJson;

    public List<string> hardestPlayerPassedTotal = new List<string>();

    public List<string> dailyPlayerPassedTotal = new List<string>();

    public Material[] themeMaterials;

    public Color[] themeMedalColors;

    public Color[] backGroundColors;

    [SerializeField]
    public MenuController menuController;

    [SerializeField]
    public GameController gameController;

    public List<int> tutorialLevelList = new List<int>();

    public MessagePanel messagePanel;

    public GameObject title;

    public PremiumPanel premiumPanel;

    public bool adState = true;

    public GameMode currentGameMode;


    public DailyChallengeManager dailyChallengeManager;

    public static bool TEST_MODE = false;
    public static bool TEST_MODE_HINT = false;
    public static bool TEST_FUNCTION_MODE = false;
    public CloudSavingPanel cloudSavingPanel;
    public SignIn signIn;
    public bool isShowLogoText;
    #endregion
    void Awake()
    {
        Instance = this;
        Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "offical");
        Umeng.Analytics.SetLogEnabled(true);
        try
        {
            // Saved unlock data falls back to defaultUnlockedLevelsJson when unreadable; any other
            // failure, such as a non-integer entry, is logged and skipped so startup continues.
            SetHardestLevelModeUnlockedLevel(GetValue(PrefInfo.GetLastUnlockedLevelsData(), defaultUnlockedLevelsJson));
            SetUpPlayerPassedData(PrefInfo.GetLastPlayerPassedData());
        }
        catch
        {
            Debug.Log("LOI 2412412512");
        }

        FetchTotalUnlockedLevel();

        title.active = true;

        // A mismatched identifier calls MasterControl.ToStore; startup still continues either way.
        if (!CheckBundleId())
        {
            MasterControl.Instance.ToStore();
        }

        PrepareMenu(true);

        dailyChallengeManager.SetUp();
        GC.Collect();
    }

    public void FetchTotalUnlockedLevel()
    {
        for (int i = 0; i < TOTAL_MODE; i++)
        {
            GameMode mode = (GameMode)i;
            // Only modes lacking a saved counter are seeded, from their finished-level count, so
            // existing counters are never overwritten.
            if (!PlayerPrefs.HasKey("TotalUnlockedLevel_" + PrefInfo.modeName[(int)mode]))
            {
                PrefInfo.SetTotalUnlockedLevel(PrefInfo.GetTotalFinishedLevel(mode), mode);
            }
        }
    }
    public bool CheckBundleId()
    {
        Debug.Log("BUNDLLE: " + Application.identifier);
        // Case-insensitive match against one fixed identifier.
        if (Application.identifier.ToLower().Equals("com.examplestudio.cutitdown"))
        {
            return true;
        }
        return false;
    }

    public void PrepareMenu(bool first = false)
    {
        // Any failure reading the menu's selected mode falls back to the main theme.
        try
        {
            if (MenuController.Instance.currentSelectedMode.Equals(GameMode.halloween))
            {
                SoundManager.Instance.PlayMusic(SFX.halloweenTheme);
            }
            else
            {
                SoundManager.Instance.PlayMusic(SFX.theme);
            }
        }
        catch
        {
            SoundManager.Instance.PlayMusic(SFX.theme);
        }
        menuController.Clean();
        menuController.Show();
        menuController.SetUp();
        gameController.ui.Hide();
        gameController.Hide();
        // A failure while cleaning the game side is logged so the menu still opens.
        try
        {
            gameController.Clean();
        }
        catch
        {
            Debug.Log("ERROR 1012412");
        }

        // Thresholds run from highest to lowest; the first one reached whose flag is unset marks
        // itself and every lower threshold. E.g. at level 160, 200 is skipped, 150 sets the flags
        // for 150, 90 and 30, and the later checks find them already set. The first call from
        // Awake skips this.
        if (!first && PrefInfo.IsUsingAd())
        {
            int l = gameController.selectedLevelData.level;
            int[] checkLevels = new int[] { 200, 150, 90, 30 };
            for (int i = 0; i < checkLevels.Length; i++)
            {
                if (l >= checkLevels[i] && PlayerPrefs.GetInt("DidShowPremiumOnLevel_" + checkLevels[i], 0) == 0)
                {
                    for (int j = i; j < checkLevels.Length; j++)
                    {
                        PlayerPrefs.SetInt("DidShowPremiumOnLevel_" + checkLevels[j], 1);
                    }
                }
            }
        }
    }

    public static int GetVersionCode()
    {
        return Controller.versionCode;
    }

    public void ActiveGame(LevelData levelData)
    {
        // Halloween and challenge levels stay locked until more than 160 normal-mode levels are
        // unlocked; the panel explains this and the game is not opened.
        if (levelData.mode.Equals(GameMode.halloween) && PrefInfo.GetTotalUnlockedLevel(GameMode.normal) <= 160)
        {
            Instance.messagePanel.SetUp("<size=15><color=#686868>在普通模式中</color></size>\n 通过<size=22><color=#FFAA3B>161 关</color></size><size=15><color=#686868>\n可以解锁该章节</color></size>", "稍后继续", "感谢");
            Instance.messagePanel.Active();

            return;
        }
        if (levelData.mode.Equals(GameMode.challenge) && PrefInfo.GetTotalUnlockedLevel(GameMode.normal) <= 160)
        {
            Instance.messagePanel.SetUp("<size=15><color=#686868>在普通模式中</color></size>\n 通过<size=22><color=#FFAA3B>161 关</color></size><size=15><color=#686868>\n可以解锁该章节</color></size>", "稍后继续", "感谢");
            Instance.messagePanel.Active();
            return;
        }

        SoundManager.Instance.PlaySFX(SFX.openGame);
        menuController.Hide();
        gameController.Show();
        gameController.ui.Show();
        PrepareGame(levelData);

        FacebookManager.Instance.LogLevel(levelData.level, levelData.mode);

        gameController.CheckStuck();
    }

    public void PrepareGame(LevelData levelData)
    {
        FireBaseManager.Instance.LogLevel(levelData.level, levelData.mode);
        SoundManager.Instance.PauseMusic();
        PrefInfo.SetSelectedLevel(levelData.level, levelData.mode);
        // Clean runs before SetUp so the previous level's state is cleared first.
        gameController.Clean();
        gameController.SetUp(levelData);
        gameController.CheckAd();
    }

    public static int GetTotalLevelPerChapter(GameMode mode)
    {
        int result = 0;
        // Out-of-range modes, such as index 4, yield 0 instead of throwing; GetTotalLevel and
        // GetTotalChapter follow the same pattern.
        try
        {
            result = totalLevelPerChapterList[(int)mode];
        }
        catch
        {
            result = 0;
        }
        return result;
    }
    public void OpenSignPanel(){
        // With no network, the connection message replaces the sign-in panel.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Instance.messagePanel.Connection();
            Instance.messagePanel.Active();
            return;
        }
        
        signIn.Active();
    }
    public static int GetTotalLevel(GameMode mode)
    {
        int result = 0;
        try
        {
            result = totalLevelList[(int)mode];
        }
        catch
        {
            result = 0;
        }
        return result;
    }

    public static int GetTotalChapter(GameMode mode)
    {
        int result = 0;
        try
        {
            result = totalChapterList[(int)mode];
        }
        catch
        {
            result = 0;
        }
        return result;
    }

    public Color GetBackGroundColor(int chapter, GameMode mode)
    {
        // Normal mode picks a colour by chapter; the other listed modes use their fixed slots, and
        // any remaining mode uses slot 0. GetThemeColor does the same with themeMaterials.
        if (mode.Equals(GameMode.normal))
        {
            return backGroundColors[chapter];
        }
        else if (mode.Equals(GameMode.hardest))
        {
            return backGroundColors[hardestModeID];
        }
        else if (mode.Equals(GameMode.challenge))
        {
            return backGroundColors[dailyModeID];
        }
        else if (mode.Equals(GameMode.halloween))
        {
            return backGroundColors[halloweenModeID];
        }
        return backGroundColors[0];
    }

    public Color GetThemeColor(GameMode mode)
    {
        // Chapter 0 is passed, which only matters for normal mode.
        return GetThemeColor(0, mode);
    }

    public Color GetThemeColor(int chapter, GameMode mode)
    {
        if (mode.Equals(GameMode.normal))
        {
            return themeMaterials[chapter].color;
        }
        else if (mode.Equals(GameMode.hardest))
        {
            return themeMaterials[hardestModeID].color;
        }
        else if (mode.Equals(GameMode.challenge))
        {
            return themeMaterials[dailyModeID].color;
        }
        else if (mode.Equals(GameMode.halloween))
        {
            return themeMaterials[halloweenModeID].color;
        }
        return themeMaterials[0].color;
    }

    public void SetUpPlayerPassedData(string value)
    {

        Debug.Log("DONE SETTING Data");
        // Falls back to the json field when value is unreadable; SetUpPlayerPassedDataDaily does
        // the same with json_daily.
        hardestPlayerPassedTotal = GetValue(value, json);
    }
    public void SetUpPlayerPassedDataDaily(string value)
    {

        Debug.Log("DONE SETTING Data");
        dailyPlayerPassedTotal = GetValue(value, json_daily);
    }

    /// <summary>
    /// Parses a JSON array and returns each element's string form, e.g. [3,"4/9"] gives "3" and
    /// "4/9". On any parse error the partial list is dropped and defaultValue is parsed instead.
    /// </summary>
    public static List<string> GetValue(string json, string defaultValue)
    {
        List<string> result = new List<string>();
        try
        {
            JsonData jd = JsonMapper.ToObject(json);
            for (int i = 0; i < jd.Count; i++)
            {
                result.Add(jd[i].ToString());
            }
        }
        catch (Exception e)
        {
            Debug.Log("LOI DOC JSON: " + e);
            return GetValue(defaultValue, defaultValue);
        }
        return result;
    }

    public static int GetHardestLevelModeUnlockedLevel(int id)
    {
        try
        {
            return hardestModeUnlockedLevels[id];
        }
        catch
        {
            // Ids outside the list return 10000.
            return 10000;
        }
    }

    public static void SetHardestLevelModeUnlockedLevel(int id, int value)
    {
        // Throws for an id outside the list; entries are only created by the overload below.
        hardestModeUnlockedLevels[id] = value;
    }

    public static void SetHardestLevelModeUnlockedLevel(List<string> values)
    {
        // Replaces the whole list; int.Parse throws on a non-integer entry, leaving only the
        // entries parsed so far.
        hardestModeUnlockedLevels.Clear();
        for (int i = 0; i < values.Count; i++)
        {
            hardestModeUnlockedLevels.Add(int.Parse(values[i]));
        }
    }

    public static string GetStoreLink()
    {
        return storeLink;
    }

    /// <summary>
    /// Three rows of five messages, read as congratTexts[row, index].
    /// </summary>
    public static string[,] congratTexts = new string[,]{
       {
            "你能做的更好的",
            "好吧，再试一次",
            "再试试",
            "真的吗？",
            "不咋样"
        },
        {
            "很好",
            "还需要努力",
            "加油",
            "不错",
            "好"
        },

        {
            "非常好",
            "哇，太棒了",
            "完美",
            "加把劲",
            "切的好"
        },
    };
}
