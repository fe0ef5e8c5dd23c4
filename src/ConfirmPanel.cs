/*
 * Popup offering hardest mode. SetUp writes the chapter label, and Active registers the panel with
 * BackButton. TryNow and Later both close it through the "Close" animation; TryNow also shuts a
 * running game and moves the menu to hardest mode at its top.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmPanel : MonoBehaviour, OnBack, ICleanable
{
    [SerializeField]
    private Text text;
    private bool press = false;
    private bool canPress = true;

    public void Clean()
    {
        canPress = true;
        press = false;
    }

    public void TryNow()
    {
        Close();
        if (GameController.Instance.gameObject.active)
        {
            GameController.Instance.Close();
        }
        MenuController.Instance.HardestMode();
        MenuController.Instance.BackToTop();
    }

    public void Later()
    {
        Close();
    }

    void Start()
    {

    }

    public bool IsActive()
    {
        return gameObject.active;
    }

    public void Deactive()
    {
        BackButton.Instance.Done();
        gameObject.active = false;
    }

    public void Active()
    {
        BackButton.Instance.SetUp(this);
        gameObject.active = true;
    }

    public void SetUp(int phase)
    {
        // phase is zero-based, so phase 0 is shown as chapter 1.
        text.text = "<color=#F94141>困难模式\n<size=16>章节 " + (phase + 1) + "</size></color>\n<size=13>解锁了</size>";
    }
    public void Back()
    {
        GetComponent<Animator>().SetTrigger("Close");
    }
    public void Close()
    {
        SoundManager.Instance.PlaySFX(SFX.clickSFX);
        Back();
        // Close adds the click sound and BackButton.Back(false) to the animation, while OnBack
        // only starts the animation.
        BackButton.Instance.Back(false);
    }
    public void OnBack()
    {
        Back();
    }
}
