// Stand-in for the Unity engine: only the members these scripts call.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    static readonly List<(IEnumerator, float)> routines = new();
    static float time;

    public void StartCoroutine(IEnumerator routine) => Step(routine);

    static void Step(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }

    public static void Tick(float seconds)
    {
        time += seconds;
        var due = routines.FindAll(r => r.Item2 <= time);
        routines.RemoveAll(due.Contains);
        due.ForEach(r => Step(r.Item1));
    }
}

public class GameObject
{
    readonly List<Component> components = new();
    public bool activeSelf { get; private set; } = true;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        // Start runs here straight after Awake, unlike Unity, which calls it later, just before
        // the object's first Update.
        T component = new T { gameObject = this };
        components.Add(component);
        foreach (string message in new[] { "Awake", "Start" })
            typeof(T).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        return component;
    }
}

public class WaitForEndOfFrame { }

public class WaitForSeconds(float seconds)
{
    public readonly float seconds = seconds;
}

public static class Application
{
    public static readonly string persistentDataPath = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// Writes an empty file one tick later, unlike Unity, which saves a PNG screenshot.
    /// </summary>
    public static void CaptureScreenshot(string filename) => new MonoBehaviour().StartCoroutine(Write(persistentDataPath + "/" + filename));

    static IEnumerator Write(string path)
    {
        yield return null;
        File.WriteAllBytes(path, new byte[0]);
    }
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}
