/*
 * Builds one Data per game mode, filled with levels numbered from 1.
 */
using LitJson;
using UnityEngine;

public class DataLoader : MonoBehaviour
{

    public static DataLoader Instance;

    void Awake()
    {
        Instance = this;
    }

    public Data[] Load()
    {
        Data[] data = new Data[Controller.TOTAL_MODE];
        for (int i = 0; i < Controller.TOTAL_MODE; i++)
        {
            Data d = new Data();
            // The count is the smaller of levels per chapter × chapters and the total, so index 0
            // gets min(28 × 20, 560) = 560 levels, and index 4, missing from the tables, gets
            // none.
            for (int j = 0;
                j < Controller.GetTotalLevelPerChapter((GameMode)i) * Controller.GetTotalChapter((GameMode)i) &&
                j < Controller.GetTotalLevel((GameMode)i);
                j++)
            {
                d.Add(new LevelData(j + 1, (GameMode)i));
            }
            data[i] = d;
        }
        return data;
    }
}
