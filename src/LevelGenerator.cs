using UnityEngine;

/// <summary>
/// Shows the scene's level map named after the mode and level, e.g. "Level_normal_1", and hides
/// the others.
/// </summary>
public class LevelGenerator : MonoBehaviour, ICleanable
{
    public LevelMap selectedLevelMap;

    public void Generate(LevelData levelData)
    {
        selectedLevelMap = null;
        foreach (LevelMap map in GetComponentsInChildren<LevelMap>())
        {
            bool isSelected = levelData != null && map.gameObject.name == "Level_" + levelData.mode + "_" + levelData.level;
            map.gameObject.SetActive(isSelected);
            if (isSelected)
            {
                selectedLevelMap = map;
            }
        }
        Collector.Instance.selectedLevelMap = selectedLevelMap;
        if (selectedLevelMap != null)
        {
            selectedLevelMap.SetUp();
        }
    }

    public void Clean()
    {
        Generate(null);
    }
}
