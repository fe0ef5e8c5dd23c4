using UnityEngine;
using UnityEngine.UI;

public class MenuController : MonoBehaviour, IOnButtonSelected
{
    public static MenuController Instance;

    public GameMode currentSelectedMode;

    public LevelButtonManager levelButtonManager;

    public Transform[] currentSelectedLevelButtons = new Transform[Controller.TOTAL_MODE];

    /// <summary>
    /// One list of buttons a mode; only the selected mode's is shown.
    /// </summary>
    [SerializeField]
    private GameObject[] modeLists;

    [SerializeField]
    private ScrollRect scrollRect;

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

    public void Clean()
    {
        foreach (ICleanable cleanable in GetComponentsInChildren<ICleanable>())
        {
            cleanable.Clean();
        }
    }

    public void SetUp()
    {
        SelectMode((int)currentSelectedMode);
        levelButtonManager.SetUp();
    }

    public void SelectMode(int mode)
    {
        currentSelectedMode = (GameMode)mode;
        for (int i = 0; i < modeLists.Length; i++)
        {
            modeLists[i].SetActive(i == mode);
        }
    }

    public void HardestMode()
    {
        SelectMode((int)GameMode.hardest);
    }

    public void BackToTop()
    {
        scrollRect.verticalNormalizedPosition = 1;
    }

    public void OnSelected(LevelButton button)
    {
        Controller.Instance.ActiveGame(button.levelData);
    }
}
