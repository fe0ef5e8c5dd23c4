// The Firebase SDK is not here: LogLevel logs the event it would send.
using UnityEngine;

public class FireBaseManager : MonoBehaviour
{
    public static FireBaseManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void LogLevel(int level, GameMode mode)
    {
        Debug.Log("Firebase LogLevel: " + mode + " " + level);
    }
}
