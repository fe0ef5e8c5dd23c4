using UnityEngine;

public class GameController : MonoBehaviour
{
    public static GameController Instance;

    public GameUI ui;

    public LevelGenerator levelGenerator;

    public LevelData selectedLevelData;

    void Awake()
    {
        Instance = this;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Cleans everything under the game, the level generator putting its level away.
    /// </summary>
    public void Clean()
    {
        foreach (ICleanable cleanable in GetComponentsInChildren<ICleanable>())
        {
            cleanable.Clean();
        }
    }

    public void SetUp(LevelData levelData)
    {
        selectedLevelData = levelData;
        levelGenerator.Generate(levelData);
    }

    /// <summary>
    /// The ad SDK is not here: logs where it would show an interstitial.
    /// </summary>
    public void CheckAd()
    {
        if (PrefInfo.IsUsingAd())
        {
            Debug.Log("AD: interstitial before level " + selectedLevelData.level);
        }
    }

    /// <summary>
    /// A level with no map cannot be played, so it goes back to the menu.
    /// </summary>
    public void CheckStuck()
    {
        if (levelGenerator.selectedLevelMap == null)
        {
            Close();
        }
    }

    public void Close()
    {
        Controller.Instance.PrepareMenu();
    }
}
