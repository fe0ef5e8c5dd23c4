using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A level's button in the menu: shows its number, its chapter's colour and stars once passed or
/// when it is the next to play, and gray while locked.
/// </summary>
public class LevelButton : MonoBehaviour
{
    [SerializeField]
    protected Text levelText;

    [SerializeField]
    protected Image panel;

    [SerializeField]
    protected Image corner;

    [SerializeField]
    protected GameObject[] stars;

    [SerializeField]
    protected Sprite finishedSprite;

    [SerializeField]
    protected Sprite defaultSprite;

    public LevelButton next;

    public LevelData levelData;

    public int level;

    public GameMode mode;

    protected int totalStar;

    protected bool isUnlocked;

    protected bool isLatest;

    protected bool canReInit;

    protected bool isInit;

    protected bool isSelected;

    protected IOnButtonSelected listenner;

    protected Transform _transform;

    protected Vector3 defaultScale;

    void Awake()
    {
        _transform = transform;
        defaultScale = _transform.localScale;
    }

    public virtual void SetUp(LevelData levelData, IOnButtonSelected listenner, Color color, GameMode mode)
    {
        Clean();
        this.levelData = levelData;
        this.level = levelData.level;
        this.listenner = listenner;
        this.mode = mode;
        totalStar = PrefInfo.GetTotalStarForLevel(level, mode);
        isUnlocked = PrefInfo.IsThisLevelUnlocked(level, mode);
        isLatest = PrefInfo.IsThisLevelUnlocked(level - 1, mode);
        levelText.text = level.ToString();
        if (isUnlocked || isLatest)
        {
            panel.sprite = isUnlocked ? finishedSprite : defaultSprite;
            panel.color = color;
            for (int i = 0; i < totalStar; i++)
            {
                stars[i].SetActive(true);
            }
        }
        else
        {
            panel.sprite = defaultSprite;
            panel.color = Color.gray;
            corner.color = Color.gray;
        }
        isInit = true;
    }

    /// <summary>
    /// Shows the button; the one for currentLevel pops up and is recorded as its mode's selected
    /// button.
    /// </summary>
    public virtual void Active(int currentLevel = 1)
    {
        gameObject.SetActive(true);
        isSelected = currentLevel == level;
        if (isSelected)
        {
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(PopUp());
            }
            MenuController.Instance.currentSelectedLevelButtons[(int)mode] = _transform;
        }
        else
        {
            _transform.localScale = defaultScale;
        }
    }

    public virtual void Refresh(int currentLevel)
    {
        Active(currentLevel);
    }

    public virtual void Select()
    {
        if (isUnlocked || isLatest)
        {
            listenner.OnSelected(this);
        }
    }

    public virtual void UpdatePlayerPassed(string total)
    {
    }

    public virtual void RefreshTimer(int timeLeft)
    {
    }

    public void Clean()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(false);
        }
        corner.color = Color.white;
    }

    public IEnumerator PopUp()
    {
        for (int i = 1; i <= 4; i++)
        {
            yield return null;
            _transform.localScale = defaultScale * (1 + 0.05f * i);
        }
    }
}
