// The Facebook SDK is not here: LogLevel logs the event it would send.
using UnityEngine;

public class FacebookManager : MonoBehaviour
{
    public static FacebookManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void LogLevel(int level, GameMode mode)
    {
        Debug.Log("Facebook LogLevel: " + mode + " " + level);
    }
}
