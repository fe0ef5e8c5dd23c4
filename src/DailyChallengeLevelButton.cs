/*
 * Level button for one day of the daily challenge. SetUp draws the finished, latest or gray state,
 * and RefreshTimer, fed each second by DailyChallengeManager, switches between a countdown and a
 * ready badge. Select only forwards a play request when the day is reachable and its countdown is
 * over. Active and Refresh update the passed-player label from Controller data and mark the button
 * for the menu's current level.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyChallengeLevelButton : LevelButton
{
    [SerializeField]
    private Text playerPassedTotalText;

    [SerializeField]
    private Text timeText;

    [SerializeField]
    private Text statusText;

    public int timeLeft = 0;

    [SerializeField]
    private GameObject timePanel;
    [SerializeField]
    private GameObject statePanel;

    private bool canPlay = false;

    /// <summary>
    /// Skips rebuilding when level, stars, unlock and latest state are unchanged; canReInit tells the
    /// caller whether anything was redone.
    /// </summary>
    public override void SetUp(LevelData levelData, IOnButtonSelected listenner, Color color, GameMode mode)
    {
        int totalStar = PrefInfo.GetTotalStarForLevel(levelData.level, mode);

        bool isUnlocked = PrefInfo.IsThisLevelUnlocked(levelData.level, mode);

        // A day counts as latest when it is the saved selected level or the day before it is
        // unlocked; the same test picks the colour in the locked branch.
        bool isLatest = PrefInfo.GetSelectedLevel(mode) == levelData.level || PrefInfo.IsThisLevelUnlocked(levelData.level - 1, mode);

        if (this.level == levelData.level && this.totalStar == totalStar && this.isUnlocked == isUnlocked && isLatest == this.isLatest)
        {
            canReInit = false;
            return;
        }
        else
        {
            canReInit = true;
        }

        this.totalStar = totalStar;

        this.isUnlocked = isUnlocked;

        this.isLatest = isLatest;

        Clean();

        this.levelData = levelData;

        this.level = levelData.level;

        this.listenner = listenner;

        this.mode = mode;

        this.levelText.text = "<size=10>第</size>\n" + level.ToString() + "\n<size=10>天</size>";

        if (isUnlocked)
        {
            this.panel.color = color;
            if (panel.sprite != finishedSprite)
            {
                panel.sprite = finishedSprite;
            }
            timePanel.SetActive(false);
            this.statusText.text = "<size=10><color=#FFD400>完成</color></size>";
            this.statePanel.SetActive(true);
            this.canPlay = true;

            panel.gameObject.SetActive(true);
            for (int i = 0; i < totalStar; i++)
            {
                // The colour band comes from the level's chapter: with 6 levels per chapter, level
                // 7 gives (7 - 1) / 6 = 1.
                int phase = (levelData.level - 1) / Controller.GetTotalLevelPerChapter(mode);
                stars[i].GetComponent<Image>().color = Controller.Instance.themeMedalColors[phase];
                stars[i].SetActive(true);
            }
        }
        else
        {
            if (PrefInfo.GetSelectedLevel(mode) == level || PrefInfo.IsThisLevelUnlocked(level - 1, mode))
            {
                if (panel.sprite != defaultSprite)
                {
                    panel.sprite = defaultSprite;
                }
                this.panel.color = color;
            }
            else
            {
                if (panel.sprite != defaultSprite)
                {
                    panel.sprite = defaultSprite;
                }
                // Neither unlocked nor latest, so the panel and corner are grayed.
                var col = Color.gray;
                this.corner.color = col;
                this.panel.color = col;
            }

            // Assumes at least three star objects; all are hidden for a day not yet finished.
            for (int i = 0; i < 3; i++)
            {
                stars[i].SetActive(false);
            }
        }
        isInit = true;
    }

    public override void Active(int currentLevel = 1)
    {
        gameObject.SetActive(true);
        try
        {
            // The count string comes from hardestPlayerPassedTotal at level - 1; a missing entry
            // uses a fixed sample string.
            UpdatePlayerPassed(Controller.Instance.hardestPlayerPassedTotal[level - 1]);
        }
        catch
        {
            UpdatePlayerPassed("2433/5394");
        }

        // currentLevel is capped at the mode's total so the last button still gets selected after
        // the final day.
        if (currentLevel > Controller.GetTotalLevel(mode))
        {
            currentLevel = Controller.GetTotalLevel(mode);
        }
        isSelected = currentLevel == level;
        if (isSelected)
        {
            if (gameObject.active)
            {
                StartCoroutine(PopUp());
            }
            // The selected button's transform is stored per mode in MenuController; unselected
            // buttons go back to their default scale.
            MenuController.Instance.currentSelectedLevelButtons[(int)mode] = this._transform;
        }
        else
        {
            this._transform.localScale = defaultScale;
        }
    }

    /// <summary>
    /// Expects "passed/total". E.g. "2433/5394" on an unlocked level gives 2434 and 2 × 5394 + 2434
    /// − r, with r from 10 to 99, so r = 50 shows "2434/13172". Bad input is logged and the label
    /// is kept.
    /// </summary>
    public override void UpdatePlayerPassed(string total)
    {
        try
        {
            Debug.Log("tester:关卡信息" + total);
            string[] datas = total.Split('/');
            int firstPart = int.Parse(datas[0]);
            if (PrefInfo.IsThisLevelUnlocked(this.level, mode))
            {
                firstPart++;
            }
            int secondPart = 2 * int.Parse(datas[1]) + firstPart - UnityEngine.Random.Range(10, 100);
            this.playerPassedTotalText.text = firstPart + "/" + secondPart;
        }
        catch (System.Exception e)
        {
            Debug.Log("ERRRO 3058304 " + e);
        }
    }

    public override void RefreshTimer(int timeLeft)
    {
        this.timeLeft = timeLeft;
        // Zero or a negative value switches to the ready badge and allows play.
        if (timeLeft <= 0)
        {
            timePanel.SetActive(false);
            this.statusText.text = "<color=#00FFD0>准备</color>";
            this.statePanel.SetActive(true);
            this.canPlay = true;
            return;
        }
        this.canPlay = false;
        timePanel.SetActive(true);
        this.statePanel.SetActive(false);
        // E.g. 3725 seconds gives 1 h, 2 min and 5 s, shown as "01:02:05"; hours are not wrapped,
        // so 90000 shows "25:00:00".
        int h = timeLeft / 3600;
        int m = (timeLeft / 60) % 60;
        int s = timeLeft % 60;
        this.timeText.text = (h <= 9 ? "0" : "") + h + ":" + (m <= 9 ? "0" : "") + m + ":" + (s <= 9 ? "0" : "") + s;
    }

    /// <summary>
    /// Same as Active without showing the GameObject.
    /// </summary>
    public override void Refresh(int currentLevel)
    {
        try
        {
            UpdatePlayerPassed(Controller.Instance.hardestPlayerPassedTotal[level - 1]);
        }
        catch
        {
            UpdatePlayerPassed("2433/5394");
        }

        if (currentLevel > Controller.GetTotalLevel(mode))
        {
            currentLevel = Controller.GetTotalLevel(mode);
        }
        isSelected = currentLevel == level;
        if (isSelected)
        {
            if (gameObject.active)
            {
                StartCoroutine(PopUp());
            }
            MenuController.Instance.currentSelectedLevelButtons[(int)mode] = this._transform;
        }
        else
        {
            this._transform.localScale = defaultScale;
        }
    }

    public override void Select()
    {
        // Play needs the day to be reachable, its timer at zero or below and the ready state set;
        // isSelected is cleared before the listener is told.
        if (isUnlocked || PrefInfo.GetSelectedLevel(mode) == level || PrefInfo.IsThisLevelUnlocked(level - 1, mode))
        {
            if (this.timeLeft <= 0 && canPlay)
            {
                isSelected = false;
                listenner.OnSelected(this);
                return;
            }
        }

        // A running timer shows the manager's time left; a locked day whose timer is zero does
        // nothing.
        if (this.timeLeft > 0)
        {
            Controller.Instance.messagePanel.SetUp("这个关卡正在准备中，将在指定时间开启", "<size=20>" + Controller.Instance.dailyChallengeManager.GetTimeLeft() + "</size>", "请耐心等待");
            Controller.Instance.messagePanel.Active();
            return;
        }
    }
}
