using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The phone's back key over a stack of shown panels; presses are ignored while the top panel is
/// closing, until it calls Done.
/// </summary>
public class BackButton : MonoBehaviour
{
    public static BackButton Instance;

    private Stack<OnBack> panels = new Stack<OnBack>();

    private bool isClosing = false;

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back(true);
        }
    }

    public void SetUp(OnBack panel)
    {
        panels.Push(panel);
    }

    public void Back(bool callBack)
    {
        if (isClosing || panels.Count == 0)
        {
            return;
        }
        isClosing = true;
        if (callBack)
        {
            panels.Peek().OnBack();
        }
    }

    public void Done()
    {
        if (panels.Count > 0)
        {
            panels.Pop();
        }
        isClosing = false;
    }
}
