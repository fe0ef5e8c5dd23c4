using System;
using System.Collections;
using UnityEngine;

public class MasterControl : MonoBehaviour
{
    public static MasterControl Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ToStore()
    {
        Application.OpenURL(Controller.GetStoreLink());
    }

    /// <summary>
    /// Calls back a frame later with the clock's current time.
    /// </summary>
    public IEnumerator GetRealTime(Action<DateTime> callback)
    {
        yield return null;
        callback(DateTime.Now);
    }
}
