using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs and the network up, lays out its scene through the
/// start, drives it with the start's commands and reads what the game logs.
/// </summary>
public abstract class SceneTest
{
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Console.SetOut(log);
    }

    protected static Controller Load(string scene = "but")
    {
        Program.Start(scene);
        return Controller.Instance;
    }

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    protected static bool Shown(string name)
    {
        return GameObject.Find(name).activeInHierarchy;
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static string Text(string name, int index = 0)
    {
        return Get<Transform>(name).GetComponentsInChildren<Text>()[index].text;
    }
}
