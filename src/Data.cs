/*
 * Ordered LevelData list: Add links each entry as the next of the previous tail, and Get looks one
 * up by its 1-based level.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Data : MonoBehaviour
{
    public List<LevelData> data;

    public Data()
    {
        data = new List<LevelData>();
    }

    public void Add(LevelData levelData)
    {
        if (Count() >= 1)
        {
            data[Count() - 1].next = levelData;
        }
        data.Add(levelData);
    }

    public LevelData Get(int level)
    {
        // Levels above Count return null: with 3 entries Get(4) is null, while a level of 0 or
        // less throws.
        if (data.Count < level)
        {
            return null;
        }
        return data[level - 1];
    }

    public int Count()
    {
        return data.Count;
    }
}
