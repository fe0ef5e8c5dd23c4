using UnityEngine;
using UnityEngine.UI;

public class MessagePanel : MonoBehaviour
{
    [SerializeField]
    private Text[] texts;

    public void SetUp(string a, string b, string c)
    {
        texts[0].text = a;
        texts[1].text = b;
        texts[2].text = c;
    }

    public void Connection()
    {
        SetUp("没有网络连接", "请检查网络后再试", "好的");
    }

    public void Active()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
