// Plain stand-in for the Unity engine and the game's Android activity, which are not rebuilt here:
// only the members that the scripts and the example host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public enum RuntimePlatform { WindowsEditor, Android }
public enum KeyCode { Escape, Menu }

public class Application
{
    public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;
    public static string version = "1.0";
}

public class Debug
{
    public static void Log(object message) { Console.WriteLine(message); }
    public static void LogWarning(object message) { Log(message); }
}

public class SystemInfo
{
    public static string deviceUniqueIdentifier = Environment.MachineName;
}

public class Input
{
    static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
    // The host names the keys held in each frame.
    public static void Hold(params KeyCode[] keys)
    {
        pressed = new HashSet<KeyCode>(keys);
        pressed.ExceptWith(held);
        held = new HashSet<KeyCode>(keys);
    }
    public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
}

public class PlayerPrefs
{
    static Dictionary<string, int> ints = new Dictionary<string, int>();
    public static int GetInt(string key, int defaultValue) { return ints.GetValueOrDefault(key, defaultValue); }
    public static void SetInt(string key, int value) { ints[key] = value; }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public static void DontDestroyOnLoad(MonoBehaviour target) { }
    /// <summary>
    /// Runs the whole coroutine at once and ignores what it yields, whereas Unity resumes it frame
    /// by frame.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
}

public class GameObject
{
    static List<GameObject> all = new List<GameObject>();
    List<MonoBehaviour> components = new List<MonoBehaviour>();
    public string name;
    public bool activeSelf = true;
    public GameObject(string name) { this.name = name; all.Add(this); }
    /// <summary>
    /// Also finds inactive objects and takes the last one created, whereas Unity's GameObject.Find
    /// returns only active ones.
    /// </summary>
    public static GameObject Find(string name) { return all.FindLast(g => g.name == name); }
    public void SetActive(bool value) { activeSelf = value; }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        Send(component, "Awake", null);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour component in components) Send(component, methodName, value);
    }

    static void Send(MonoBehaviour component, string methodName, object value)
    {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        // A missing method is skipped silently; Unity's SendMessage logs an error by default when
        // nothing receives it.
        method?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class AndroidJavaClass
{
    public AndroidJavaClass(string className) { }
    public T GetStatic<T>(string fieldName) where T : new() { return new T(); }
}

public class AndroidJavaObject
{
    // Unpaid unless a test sets it.
    public static bool paid;
    public void Call(string methodName, params object[] args)
    {
        Debug.Log("activity: " + methodName + " " + string.Join(", ", args));
        if (methodName == "pay") GameObject.Find((string)args[1]).SendMessage("chargeSuccess", args[0] + ";" + (paid ? 1 : 0));
    }
}
