/*
 * Checks game rules through PlayerPrefs and a loaded scene: unlocked and finished levels, the
 * next-level time, the level-161 lock on the halloween and challenge modes, premium-offer flags
 * set on returning to the menu, daily challenge buttons and the back key. Tests drive the game,
 * then read saved keys, on-screen text or counters, so keys written in one step feed the checks
 * after it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the jobs rest on: saved progress, mode locks, premium offers, the daily button and the
/// back key.
/// </summary>
public class RuleTests : SceneTest
{
    [Fact]
    public void PrefInfoReadsPassedLevelsStarsAndTheNextLevelTime()
    {
        // With nothing saved, level 0 still counts as unlocked.
        Assert.True(PrefInfo.IsThisLevelUnlocked(0, GameMode.hardest));
        PrefInfo.SetTotalUnlockedLevel(5, GameMode.hardest);
        // The unlocked total is inclusive: 5 is open, 6 is not.
        Assert.True(PrefInfo.IsThisLevelUnlocked(5, GameMode.hardest));
        Assert.False(PrefInfo.IsThisLevelUnlocked(6, GameMode.hardest));
        PlayerPrefs.SetInt("TotalStar_hardest_1", 1);
        PlayerPrefs.SetInt("TotalStar_hardest_54", 3);
        // Each star key counts as one finished level whatever its star count, so levels 1 and 54
        // give 2.
        Assert.Equal(2, PrefInfo.GetTotalFinishedLevel(GameMode.hardest));
        DateTime fallback = new DateTime(2026, 1, 1);
        // With no time saved, the given fallback comes back unchanged.
        Assert.Equal(fallback, PrefInfo.GetNextLevelTime(fallback));
        DateTime next = PrefInfo.SetNextLevelTime(DateTime.Now);
        Assert.Equal(next, PrefInfo.GetNextLevelTime(fallback));
    }

    [Theory]
    [InlineData(GameMode.halloween)]
    [InlineData(GameMode.challenge)]
    public void ModeStaysLockedUntilNormalLevel161(GameMode mode)
    {
        Controller controller = Load();
        PrefInfo.SetTotalUnlockedLevel(160, GameMode.normal);
        // At 160 normal levels the mode stays shut, so no selected level is saved; one more level
        // opens it.
        controller.ActiveGame(new LevelData(1, mode));
        Assert.False(PlayerPrefs.HasKey("SelectedLevel_" + mode));
        PrefInfo.SetTotalUnlockedLevel(161, GameMode.normal);
        controller.ActiveGame(new LevelData(1, mode));
        Assert.True(PlayerPrefs.HasKey("SelectedLevel_" + mode));
    }

    /// <summary>
    /// Level 160 has passed the 30, 90 and 150 thresholds but not 200; a purchase sets no flag at
    /// any level.
    /// </summary>
    [Theory]
    [InlineData(29, 0, "")]
    [InlineData(30, 0, "30")]
    [InlineData(160, 0, "30 90 150")]
    [InlineData(160, 1, "")]
    public void BackToTheMenuFlagsThePremiumOffersReached(int level, int purchased, string flags)
    {
        PlayerPrefs.SetInt("Purchased", purchased);
        Load().ActiveGame(new LevelData(level, GameMode.normal));
        Assert.True(Shown("Menu") && !Shown("Game"));
        Assert.Equal(flags, string.Join(" ", new[] { 30, 90, 150, 200 }.Where(l => PlayerPrefs.GetInt("DidShowPremiumOnLevel_" + l) == 1)));
    }

    [Fact]
    public void DailyButtonOpensWhenReadyAndShowsTimeAndPlayersPassed()
    {
        PrefInfo.SetTotalUnlockedLevel(161, GameMode.normal);
        PrefInfo.SetTotalUnlockedLevel(1, GameMode.challenge);
        Controller controller = Load();
        // The short wait lets the buttons fill in their text before it is read.
        Run("wait 0.1");
        Assert.Contains("准备", Text("Button_challenge_2", 2));
        Run("click Button_challenge_2 Select");
        Assert.Equal(2, PrefInfo.GetSelectedLevel(GameMode.challenge));
        DailyChallengeLevelButton passed = Get<DailyChallengeLevelButton>("Button_challenge_1");
        DailyChallengeLevelButton next = Get<DailyChallengeLevelButton>("Button_challenge_2");
        // 3725 seconds is 1 h, 2 min, 5 s, shown as 01:02:05.
        next.RefreshTimer(3725);
        Assert.Equal("01:02:05", Text("Button_challenge_2", 1));
        passed.UpdatePlayerPassed("10/50");
        next.UpdatePlayerPassed("10/50");
        Assert.StartsWith("10/", Text("Button_challenge_2", 3));
        // The passed level shows one more passer than given and a total from 12 to 101, while the
        // next level keeps the given first figure.
        string[] figures = Text("Button_challenge_1", 3).Split('/');
        Assert.Equal("11", figures[0]);
        Assert.InRange(int.Parse(figures[1]), 12, 101);
        controller.dailyChallengeManager.UnlockLevel(new LevelData(2, GameMode.challenge));
        Run("wait 0.1");
        // Unlocking the next daily level pushes the next-level time about a day ahead.
        Assert.InRange((PrefInfo.GetNextLevelTime(DateTime.MinValue) - DateTime.Now).TotalHours, 23.9, 24);
    }

    private class Panel : OnBack
    {
        /// <summary>
        /// Counts calls so the test can tell which panel the back key reached.
        /// </summary>
        public int backs;

        public void OnBack()
        {
            backs++;
        }
    }

    [Fact]
    public void BackKeyClosesOnlyTheTopPanelOnceUntilItIsDone()
    {
        Load();
        Panel under = new Panel();
        Panel top = new Panel();
        BackButton.Instance.SetUp(under);
        BackButton.Instance.SetUp(top);
        // Two presses reach the top panel once, since it is not yet marked done.
        Run("back", "back");
        Assert.Equal(1, top.backs);
        // Done releases the top panel, so the next press goes to the one beneath it.
        BackButton.Instance.Done();
        Run("back");
        Assert.Equal((1, 1), (top.backs, under.backs));
    }
}
