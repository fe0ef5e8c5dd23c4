using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menu's level buttons, one list a mode.
/// </summary>
public class LevelButtonManager : MonoBehaviour
{
    public List<LevelButton>[] buttons;

    /// <summary>
    /// Sets up each button from DataLoader's levels with its chapter's theme colour, links it to
    /// the next and shows it with the mode's next level selected.
    /// </summary>
    public void SetUp()
    {
        Data[] data = DataLoader.Instance.Load();
        for (int m = 0; m < buttons.Length; m++)
        {
            GameMode mode = (GameMode)m;
            int nextLevel = PrefInfo.GetTotalUnlockedLevel(mode) + 1;
            for (int i = 0; i < buttons[m].Count; i++)
            {
                int chapter = i / Controller.GetTotalLevelPerChapter(mode);
                buttons[m][i].SetUp(data[m].Get(i + 1), MenuController.Instance, Controller.Instance.GetThemeColor(chapter, mode), mode);
                if (i > 0)
                {
                    buttons[m][i - 1].next = buttons[m][i];
                }
                buttons[m][i].Active(nextLevel);
            }
        }
    }
}
