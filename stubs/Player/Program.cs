// Stand-in for the Unity player: loads the loading scene, then runs frames and takes a user's
// commands, one a line, from standard input. An optional argument names a PlayerPrefs file, loaded
// at the start and saved at the end.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && System.IO.File.Exists(args[0]))
        {
            PlayerPrefs.Load(args[0]);
        }
        Start("Loading");
        string line;
        while ((line = Console.ReadLine()) != null && Run(line))
        {
        }
        if (args.Length > 0)
        {
            PlayerPrefs.Save(args[0]);
        }
    }

    public static void Start(string scene)
    {
        Engine.scenes["Loading"] = Scenes.Loading;
        Engine.scenes["but"] = Scenes.But;
        Engine.LoadScene(scene);
    }

    /// <summary>
    /// Runs one command and the frame after it; false on quit.
    /// </summary>
    public static bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    return true;
                case "quit":
                    return false;
                case "wait":
                    for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.step); i > 1; i--)
                    {
                        Engine.Frame();
                    }
                    break;
                case "tap":
                    Input.mouseButtonDown = true;
                    break;
                case "back":
                    Input.escapeDown = true;
                    break;
                case "click":
                    Click(Find(words[1]), words[2], words.Skip(3).ToArray());
                    break;
                case "hit":
                    Collider2D other = Find(words[2]).GetComponent<Collider2D>();
                    Find(words[1]).SendMessage("OnTriggerEnter2D", other);
                    Find(words[1]).SendMessage("OnCollisionEnter2D", new Collision2D { collider = other });
                    break;
                case "show":
                    Show(Find(words[1]).transform, "");
                    return true;
                case "pause":
                    foreach (bool paused in new[] { true, false })
                    {
                        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy).ToArray())
                        {
                            o.SendMessage("OnApplicationPause", paused);
                        }
                    }
                    break;
                case "offline":
                    Application.internetReachability = NetworkReachability.NotReachable;
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    return true;
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.GetBaseException().Message);
        }
        Engine.Frame();
        return true;
    }

    private static GameObject Find(string name)
    {
        return GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);
    }

    /// <summary>
    /// A UI button's onClick or an animation event: the public method on the object's components.
    /// </summary>
    private static void Click(GameObject target, string method, string[] args)
    {
        foreach (Component c in target.transform.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length >= args.Length);
            if (m != null)
            {
                m.Invoke(c, m.GetParameters().Select((p, i) => i >= args.Length ? p.DefaultValue
                    : p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, args[i])
                    : Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
                return;
            }
        }
        throw new ArgumentException(target.name + " has no method " + method);
    }

    /// <summary>
    /// Prints an object and its children: name, hidden or not, texts, colours, sounds and scale.
    /// </summary>
    private static void Show(Transform t, string indent)
    {
        string line = indent + t.gameObject.name + (t.gameObject.activeInHierarchy ? "" : " (hidden)");
        if (t.localScale.x != 1)
        {
            line += " scale=" + t.localScale.x.ToString("0.##", CultureInfo.InvariantCulture);
        }
        foreach (Component c in t.GetComponents<Component>())
        {
            line += c switch
            {
                Text x => " text=\"" + x.text.Replace("\n", "\\n") + "\" color=" + x.color,
                Image x => " color=" + x.color + (x.sprite == null ? "" : " sprite=" + x.sprite.name),
                SpriteRenderer x => " color=" + x.color,
                AudioSource x => " clip=" + x.clip?.name + (x.isPlaying ? " playing" : ""),
                SkeletonGraphic x => " animation=" + x.AnimationState.tracks[0],
                ScrollRect x => " scroll=" + x.verticalNormalizedPosition,
                _ => ""
            };
        }
        Console.WriteLine(line);
        foreach (Transform child in t.children)
        {
            Show(child, indent + "  ");
        }
    }
}
