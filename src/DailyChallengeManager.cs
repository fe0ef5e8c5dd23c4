/*
 * Drives the daily-challenge countdown. SetUp waits for a real-time callback from MasterControl,
 * picks the button of the current day and starts a one-second counter unless the following level
 * is already unlocked. Count then advances a local clock each tick and pushes the seconds left to
 * that button. UnlockLevel schedules the next day dailyWaitTime hours ahead, and resuming the app
 * resyncs the clock.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using System.Linq;
using System;

public class DailyChallengeManager : MonoBehaviour
{
    [SerializeField]
    List<LevelButton> buttons;

    [SerializeField]
    private DateTime initTime;

    [SerializeField]
    private DateTime currentTime;

    [SerializeField]
    private DateTime nextTime;

    [SerializeField]
    private LevelButton currentSelectedButton;

    [SerializeField]
    private int timeLeft = 0;

    public bool isInit = false;

    void Start()
    {
    }

    public string GetTimeLeft()
    {
        int h = timeLeft / 3600;
        int m = (timeLeft / 60) % 60;
        int s = timeLeft % 60;
        return (h <= 9 ? "0" : "") + h + ":" + (m <= 9 ? "0" : "") + m + ":" + (s <= 9 ? "0" : "") + s;
    }

    public void SetUp()
    {
        StartCoroutine(MasterControl.Instance.GetRealTime((now) =>
        {
            // isInit keeps a later callback from resetting the state.
            if (isInit)
            {
                return;
            }

            buttons = MenuController.Instance.levelButtonManager.buttons[(int)GameMode.challenge];

            int unlockedLevel = PrefInfo.GetTotalUnlockedLevel(GameMode.challenge);

            // The unlocked count is used as a zero-based button index, capped at the last one: 0
            // selects the first day, and 18 of 18 selects index 17.
            int currentLevel = Mathf.Min(unlockedLevel, Controller.GetTotalLevel(GameMode.challenge) - 1);

            currentSelectedButton = buttons[currentLevel];
            if (unlockedLevel == 0)
            {
                // With nothing unlocked, the next unlock time is now, so the first day opens at
                // once.
                PrefInfo.SetNextLevelTime(now);
            }

            currentTime = now;
            initTime = now;
            nextTime = PrefInfo.GetNextLevelTime(now);

            if (!PrefInfo.IsThisLevelUnlocked(currentLevel + 1, GameMode.challenge))
            {
                StartCoroutine(Counter());
            }
            isInit = true;
        }));
    }

    public void UnlockLevel(LevelData levelData)
    {
        StartCoroutine(MasterControl.Instance.GetRealTime((now) =>
        {
            nextTime = PrefInfo.SetNextLevelTime(now.AddHours(Controller.dailyWaitTime));
            currentTime = now;
            timeLeft = 0;
            try
            {
                // Moves to the following day's button; a failure keeps the previous one.
                currentSelectedButton = currentSelectedButton.next;
            }
            catch
            {

            }
        }));
    }

    public void Count(LevelButton currentSelectedButton)
    {
        // After the countdown passes zero it reaches -1, and further ticks do nothing until
        // UnlockLevel resets timeLeft to 0.
        if (timeLeft <= -1)
        {
            return;
        }
        TimeSpan ts = nextTime.Subtract(currentTime);
        timeLeft = (int)ts.TotalSeconds;
        currentSelectedButton.RefreshTimer(timeLeft);
        // The clock moves by one second per tick instead of being re-read; OnApplicationPause
        // corrects it on resume.
        currentTime = currentTime.AddSeconds(1);
    }

    void OnApplicationPause(bool pause)
    {
        if (!pause)
        {
            StartCoroutine(MasterControl.Instance.GetRealTime((now) =>
            {
                currentTime = now;
            }));
        }
    }
    IEnumerator Counter()
    {
        while (true)
        {
            try
            {
                Count(currentSelectedButton);
            }
            catch
            {
                // Any error, such as no selected button, ends the loop for good.
                break;
            }
            yield return new WaitForSeconds(1);
        }
    }
}
