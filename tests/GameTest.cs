using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh launch on an empty level 1 and builds its objects as a scene would.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(log);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Everyplay.supported = false;
        Engine.AdReady = false;
        AudioController.played.Clear();
        UIButtonFunctions.optionshowinng = false;
        Tracked.all.Clear();
        Engine.Scene(1, null);
        Application.LoadLevel(1);
    }

    protected static GameObject Make(string name, float x = 0f, float y = 0f, float z = 0f, GameObject parent = null, bool active = true)
    {
        return Scenes.Make(name, new Vector3(x, y, z), active, parent);
    }

    protected static void Run(float seconds, float step = 0.02f)
    {
        for (int i = 0; i < Math.Round(seconds / step); i++) Engine.Frame(step);
    }

    /// <summary>A UI object whose UIAnimEvents listens by its name.</summary>
    protected static Animator Panel(string name)
    {
        GameObject o = Make(name);
        Animator anim = o.AddComponent<Animator>();
        UIAnimEvents ui = o.AddComponent<UIAnimEvents>();
        ui.trigger = "In";
        ui.trigger2 = "Out";
        return anim;
    }

    /// <summary>An element that ActivateElements switches by name.</summary>
    protected static GameObject Element(string name, bool active = false)
    {
        if (ActivateElements.instance == null || !ActivateElements.instance.gameObject.activeSelf)
        {
            Make("UI").AddComponent<ActivateElements>().elements = new GameObject[0];
        }
        GameObject o = Make(name, active: active);
        List<GameObject> elements = new List<GameObject>(ActivateElements.instance.elements) { o };
        ActivateElements.instance.elements = elements.ToArray();
        return o;
    }

    protected static void Swipe(float dx, float dy)
    {
        Engine.PressMouse(new Vector3(640f, 360f, 0f));
        Engine.Frame(0.02f);
        Engine.ReleaseMouse(new Vector3(640f + dx, 360f + dy, 0f));
        Engine.Frame(0.02f);
    }

    protected static void Tap()
    {
        Swipe(0f, 0f);
    }

    protected static void RunUntil(Func<bool> done, float seconds)
    {
        for (int i = 0; i < seconds / 0.02f && !done(); i++) Engine.Frame(0.02f);
        Assert.True(done());
    }
}

/// <summary>Keeps every copy of a prefab that the pools made, so a test can find them.</summary>
public class Tracked : MonoBehaviour
{
    public static readonly List<Tracked> all = new List<Tracked>();

    void Awake()
    {
        all.Add(this);
    }
}
