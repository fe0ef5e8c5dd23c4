using System;
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job of the game, run through the start's scenes and frame loop.
/// </summary>
public class JobTests : SceneTest
{
    [Fact]
    public void LoadingScreenCyclesJumpsAndLoadsTheMainScene()
    {
        Load("Loading");
        Run("wait 0.2");
        Assert.Equal("加载中.", Text("LoadingText"));
        Run("tap");
        Assert.Equal("jump", Get<SkeletonGraphic>("Momo").AnimationState.tracks[0]);
        Run("wait 0.6");
        Assert.Equal("wait", Get<SkeletonGraphic>("Momo").AnimationState.tracks[0]);
        Run("wait 1");
        Assert.Null(GameObject.Find("Controller"));
        Run("wait 1");
        Assert.True(Shown("Title"));
    }

    [Fact]
    public void StartReadsSavedDataSeedsUnlockedLevelsAndPreparesTheMenu()
    {
        PlayerPrefs.SetInt("TotalStar_normal_1", 3);
        PlayerPrefs.SetInt("TotalStar_normal_2", 1);
        PlayerPrefs.SetInt("TotalUnlockedLevel_hardest", 5);
        PlayerPrefs.SetString("LastUnlockedLevelsData", "[\"12\"]");
        Controller controller = Load();
        Assert.Equal(2, PrefInfo.GetTotalUnlockedLevel(GameMode.normal));
        Assert.Equal(5, PrefInfo.GetTotalUnlockedLevel(GameMode.hardest));
        Assert.True(PlayerPrefs.HasKey("TotalUnlockedLevel_ocean"));
        Assert.Equal(12, Controller.GetHardestLevelModeUnlockedLevel(0));
        Assert.Equal("120/800", controller.hardestPlayerPassedTotal[0]);
        Assert.True(Shown("Title") && Shown("Menu") && !Shown("Game"));
        Assert.Contains("Umeng: started", log.ToString());
        Assert.Contains("OpenURL: https://weibo.com/examplestudio", log.ToString());
        AudioSource music = Get<AudioSource>("SoundManager");
        Assert.True(music.clip.name == "theme" && music.isPlaying);
        Run("wait 0.1");
        Assert.True(controller.dailyChallengeManager.isInit);
    }

    [Fact]
    public void MenuButtonsShowProgressAndModeTabsSwitchTheList()
    {
        PlayerPrefs.SetInt("TotalUnlockedLevel_normal", 30);
        PlayerPrefs.SetInt("TotalStar_normal_29", 2);
        Controller controller = Load();
        Run("wait 0.1");
        Image[] passed = Get<Transform>("Button_normal_29").GetComponentsInChildren<Image>();
        Assert.Equal("29", Text("Button_normal_29"));
        Assert.Equal(controller.themeMaterials[1].color, passed[0].color);
        Assert.Equal(new[] { true, true, false }, passed.Skip(2).Select(star => star.gameObject.activeSelf));
        Assert.Equal(Color.gray, Get<Image>("Button_normal_32").color);
        Assert.Same(Get<Transform>("Button_normal_31"), MenuController.Instance.currentSelectedLevelButtons[0]);
        Assert.Equal(1.2f, Get<Transform>("Button_normal_31").localScale.x, 3);
        Run("click Menu HardestMode", "click Menu BackToTop");
        Assert.True(Shown("List_hardest") && !Shown("List_normal"));
        Assert.Equal(1, Get<ScrollRect>("Scroll").verticalNormalizedPosition);
    }

    [Fact]
    public void OpeningALevelShowsItsMapUnlessTheModeIsLocked()
    {
        Load();
        Run("click Button_halloween_1 Select");
        Assert.True(Shown("MessagePanel") && Shown("Menu"));
        Assert.Contains("161 关", Text("MessagePanel"));
        Run("click Button_normal_1 Select");
        Assert.True(Shown("Level_normal_1") && Shown("GameUI") && !Shown("Menu"));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel_normal"));
        Assert.Same(Get<LevelMap>("Level_normal_1"), Collector.Instance.selectedLevelMap);
        Assert.Contains("Facebook LogLevel: normal 1", log.ToString());
        Assert.Contains("Firebase LogLevel: normal 1", log.ToString());
        Assert.Contains("AD: interstitial", log.ToString());
    }

    [Fact]
    public void ClosingTheGameRebuildsTheMenuWithTheModesMusic()
    {
        Load();
        Run("click Menu SelectMode 3", "click Button_normal_1 Select", "click Game Close");
        Assert.True(Shown("Menu") && !Shown("Game") && !GameObject.Find("Level_normal_1").activeSelf);
        Assert.Null(Collector.Instance.selectedLevelMap);
        Assert.Equal("halloweenTheme", Get<AudioSource>("SoundManager").clip.name);
    }

    [Fact]
    public void DailyChallengeCountsDownToTheNextDay()
    {
        PlayerPrefs.SetInt("TotalUnlockedLevel_challenge", 1);
        PlayerPrefs.SetInt("TotalStar_challenge_1", 2);
        PrefInfo.SetNextLevelTime(DateTime.Now.AddHours(1));
        Load();
        Run("wait 1.1");
        Assert.StartsWith("00:59:5", Text("Button_challenge_2", 1));
        Assert.Contains("完成", Text("Button_challenge_1", 2));
        Assert.StartsWith("121/", Text("Button_challenge_1", 3));
        Run("click Button_challenge_2 Select");
        Assert.StartsWith("<size=20>00:59:5", Text("MessagePanel", 1));
        Run("wait 20");
        Assert.StartsWith("00:59:3", Text("Button_challenge_2", 1));
        GameObject.Find("DailyChallenge").SendMessage("OnApplicationPause", false);
        Run("wait 1.1");
        Assert.StartsWith("00:59:5", Text("Button_challenge_2", 1));
        Run("wait 20", "pause", "wait 1.1");
        Assert.StartsWith("00:59:5", Text("Button_challenge_2", 1));
        Assert.Equal(Color.gray, Get<Image>("Button_challenge_3").color);
        PrefInfo.SetTotalUnlockedLevel(2, GameMode.challenge);
        Run("click Button_normal_1 Select", "click Game Close");
        Assert.Equal(Controller.Instance.GetThemeColor(GameMode.challenge), Get<Image>("Button_challenge_3").color);
    }

    [Fact]
    public void CollectorSumsEachTypeOfAMode2LevelAndIsCleaned()
    {
        Load();
        Run("click Button_normal_1 Select", "hit Collector Block_Red_1");
        Assert.Equal("Red 50%", Text("Progress"));
        Run("hit Collector Block_Blue_1");
        Assert.Equal("Blue 100%", Text("Progress"));
        Run("hit Collector Block_Red_2");
        Assert.Equal("Red 100%", Text("Progress"));
        Assert.True(Shown("Block_Red_2"));
        Run("wait 0.2");
        Assert.False(Shown("Block_Red_2"));
        PrefInfo.SetTotalUnlockedLevel(1, GameMode.normal);
        Run("click Game Close", "click Button_normal_2 Select", "hit Collector Block_Yellow_1", "wait 0.3");
        Assert.Empty(Collector.Instance.totalMass);
        Assert.True(Shown("Block_Yellow_1"));
    }

    [Fact]
    public void DeadZoneDestroysOnlyItsOwnType()
    {
        Controller controller = Load();
        Run("click Button_normal_1 Select", "hit DeadZone Block_Red_1", "hit DeadZone Block_Blue_1", "hit DeadZone StarBox");
        Assert.True(Shown("Block_Red_1") && Shown("StarBox") && !Shown("Block_Blue_1"));
        Assert.Equal(controller.themeMaterials[(int)BlockType.Blue - 1].color, Get<SpriteRenderer>("DeadZone").color);
    }

    [Fact]
    public void DeliverZoneIsAHalfTransparentTrigger()
    {
        Color color = Load().themeMaterials[0].color;
        Run("click Button_normal_1 Select");
        color.a = 0.5f;
        Assert.Equal(color, Get<SpriteRenderer>("DeliverZone").color);
        Assert.True(Get<BoxCollider2D>("DeliverZone").isTrigger);
    }

    [Fact]
    public void DoorButtonOpensItsDoorsOnce()
    {
        Controller controller = Load();
        Run("click Button_normal_1 Select", "hit DoorButton Block_Red_1");
        Assert.False(Shown("Door"));
        GameObject.Find("Door").SetActive(true);
        Run("hit DoorButton StarBox");
        Assert.True(Shown("Door"));
        Assert.Equal(controller.themeMaterials[0].color, Get<SpriteRenderer>("DoorButton").color);
    }

    [Fact]
    public void ConfirmPanelAnnouncesAChapterAndSwitchesToHardMode()
    {
        Load();
        Run("click ConfirmPanel SetUp 2", "click ConfirmPanel Active");
        Assert.Contains("章节 3", Text("ConfirmPanel"));
        Run("back", "wait 0.1");
        Assert.False(Shown("ConfirmPanel"));
        Run("click Button_normal_1 Select", "click ConfirmPanel Active", "click ConfirmPanel TryNow", "wait 0.1");
        Assert.True(!Shown("ConfirmPanel") && !Shown("Game") && Shown("List_hardest"));
        Assert.Equal(1, Get<ScrollRect>("Scroll").verticalNormalizedPosition);
    }

    [Fact]
    public void ConnectionCheckCyclesDotsUntilClosed()
    {
        Load();
        Run("click ConnectionCheck Active");
        Assert.Equal("请稍等", Text("ConnectionCheck"));
        Run("wait 0.5");
        Assert.Equal("请稍等.", Text("ConnectionCheck"));
        Run("click ConnectionCheck Close", "wait 0.1");
        Assert.False(Shown("ConnectionCheck"));
    }

    [Fact]
    public void SignInOpensOnlyWithANetwork()
    {
        Load();
        Run("click Controller OpenSignPanel");
        Assert.True(Shown("SignIn") && !Shown("MessagePanel"));
        Run("offline", "click Controller OpenSignPanel");
        Assert.Equal("没有网络连接", Text("MessagePanel"));
    }

    [Fact]
    public void DataLoaderLinksOneListOfLevelsAMode()
    {
        Data[] data = new DataLoader().Load();
        Assert.Equal(new[] { 560, 54, 18, 32, 0 }, data.Select(d => d.Count()));
        Assert.Same(data[1].Get(2), data[1].Get(1).next);
        Assert.Equal(560, data[0].Get(560).level);
        Assert.Null(data[0].Get(560).next);
        Assert.Null(data[0].Get(561));
    }

    [Fact]
    public void ControllerTablesAndFallbacks()
    {
        Controller controller = Load();
        Assert.Equal(0, Controller.GetTotalLevel(GameMode.ocean) + Controller.GetTotalChapter(GameMode.ocean) + Controller.GetTotalLevelPerChapter(GameMode.ocean));
        Assert.Equal(controller.backGroundColors[3], controller.GetBackGroundColor(3, GameMode.normal));
        Assert.Equal(controller.backGroundColors[37], controller.GetBackGroundColor(3, GameMode.halloween));
        Assert.Equal(controller.backGroundColors[0], controller.GetBackGroundColor(3, GameMode.ocean));
        Assert.Equal(controller.themeMaterials[35].color, controller.GetThemeColor(GameMode.hardest));
        Assert.Equal(new[] { "1", "2" }, Controller.GetValue("{bad", "[\"1\", \"2\"]"));
        Assert.Equal(10000, Controller.GetHardestLevelModeUnlockedLevel(9));
        Assert.Equal("https://weibo.com/examplestudio", Controller.GetStoreLink());
        Assert.Equal(47, Controller.GetVersionCode());
    }

    private class Spark : EffectAbstract
    {
        public override void Active(Vector3 pos, Color color)
        {
            Active(pos);
        }
    }

    [Fact]
    public void EffectShowsAtAPositionAndHides()
    {
        Spark spark = new GameObject("Spark").AddComponent<Spark>();
        spark.Deactive();
        spark.Active(new Vector3(1, 2, 0), Color.gray);
        Assert.True(spark.IsActive());
        Assert.Equal(2, spark.transform.position.y);
        spark.Deactive();
        Assert.False(spark.IsActive());
    }
}
