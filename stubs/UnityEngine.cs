// Stand-in for the Unity engine: the members that src/ calls, and Host, the frames that the
// example and the tests drive. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

#pragma warning disable CS0660, CS0661
public class Object
{
    public string name;
    internal bool destroyed;
    internal virtual bool Alive => !destroyed;

    // As in Unity, a destroyed object compares equal to null.
    public static bool operator ==(Object a, Object b) => a is null || !a.Alive ? b is null || !b.Alive : ReferenceEquals(a, b);
    public static bool operator !=(Object a, Object b) => !(a == b);

    /// <summary>
    /// Copies only the component list, each component by a shallow field copy, and leaves the copy
    /// active with no children; Unity's Instantiate clones the whole hierarchy and keeps the
    /// original's active state.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject(original.name + "(Clone)");
        original.components.ForEach(c => copy.Attach((Component)c.MemberwiseClone()));
        return copy;
    }

    /// <summary>
    /// Takes effect at once here; Unity delays destruction until after the current frame's update
    /// loop.
    /// </summary>
    public static void Destroy(Object obj) => obj?.destroyed = true;
}

public class GameObject : Object
{
    public readonly Transform transform;
    public bool activeSelf = true;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Host.objects.Add(this);
    }

    public static GameObject Find(string name) => Host.objects.Find(o => o != null && o.activeSelf && o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

    internal Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        if (component is MonoBehaviour behaviour)
        {
            behaviour.started = false;
            Host.behaviours.Add(behaviour);
            behaviour.Call("Awake");
        }
        return component;
    }

    /// <summary>
    /// Looks for the method on every component, private ones included, and quietly skips components
    /// without it; with its default options, Unity logs an error when nothing receives the message.
    /// </summary>
    public void SendMessageUpwards(string methodName, object value)
    {
        for (var t = transform; t != null; t = t.parent)
            foreach (var c in t.gameObject.components)
            {
                var method = c.GetType().GetMethod(methodName, MonoBehaviour.AnyInstance);
                method?.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { value });
            }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    internal override bool Alive => !destroyed && gameObject.Alive;
}

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    public Transform parent;

    /// <summary>
    /// The worldPositionStays argument is ignored and no position changes; in Unity, true keeps the
    /// world position by adjusting the local one.
    /// </summary>
    public void SetParent(Transform parent, bool worldPositionStays) => this.parent = parent;

    // In place: the game turns a transform only about its own position and a main axis.
    public void RotateAround(Vector3 point, Vector3 axis, float angle) => eulerAngles = eulerAngles + angle * axis;
}

public class MonoBehaviour : Component
{
    internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    internal bool started;

    internal void Call(string method) => GetType().GetMethod(method, AnyInstance, Type.EmptyTypes)?.Invoke(this, null);

    public void StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine { owner = this, routine = routine };
        Host.coroutines.Add(coroutine);
        coroutine.Step();
    }
}

public class StateMachineBehaviour : Object { }
public class Canvas : Component { }
public class AudioClip : Object { }

public class WaitForSeconds
{
    public readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

internal class Coroutine
{
    public MonoBehaviour owner;
    public IEnumerator routine;
    public float wakeAt;
    public int frame;

    public void Step()
    {
        frame = Host.frameCount;
        if (!routine.MoveNext())
            Host.coroutines.Remove(this);
        wakeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
    }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator *(float f, Vector3 v) => new(f * v.x, f * v.y, f * v.z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Time
{
    public static float time, timeScale = 1;
}

// What the host set for this frame.
public static class Input
{
    public static int touchCount;
    public static bool mouseHeld;
    public static float mouseX;
    public static string button;
    internal static bool wasHeld;

    public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !wasHeld;
    public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && wasHeld;
    public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : 0;
    public static bool GetButtonDown(string buttonName) => buttonName == button;
}

// A file in the working folder, read at first use and written by Save().
public static class PlayerPrefs
{
    public const string FileName = "PlayerPrefs.txt";
    internal static Dictionary<string, int> values;
    static Dictionary<string, int> Values => values ??= File.Exists(FileName)
        ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();

    public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;
    public static void SetInt(string key, int value) => Values[key] = value;
    public static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
    public static void DeleteAll() => values = new();
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
}

public static class Social
{
    public static void ShowAchievementsUI() => Debug.Log("Social: achievements");
    public static void ShowLeaderboardUI() => Debug.Log("Social: leaderboard");
}

public static class Host
{
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<MonoBehaviour> behaviours = new();
    internal static readonly List<Coroutine> coroutines = new();
    internal static int frameCount;

    // Start once, FixedUpdate, Update, then the coroutines that are due.
    public static void Frame(float seconds = 0.02f)
    {
        Time.time += seconds * Time.timeScale;
        frameCount++;
        var live = behaviours.FindAll(b => b != null && b.gameObject.activeSelf);
        foreach (var b in live.Where(b => !b.started))
        {
            b.started = true;
            b.Call("Start");
        }
        // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more times
        // per frame to keep a fixed time step.
        live.ForEach(b => b.Call("FixedUpdate"));
        live.ForEach(b => b.Call("Update"));
        foreach (var c in coroutines.ToArray())
            if (c.owner == null)
                coroutines.Remove(c);
            else if (c.frame < frameCount && Time.time >= c.wakeAt)
                c.Step();
        Input.wasHeld = Input.mouseHeld;
        Input.button = null;
    }

    // A later run: a new scene, and prefs read again from the file.
    public static void Reset()
    {
        objects.Clear();
        behaviours.Clear();
        coroutines.Clear();
        Time.time = frameCount = Input.touchCount = 0;
        Time.timeScale = 1;
        Input.mouseHeld = Input.wasHeld = false;
        Input.mouseX = 0;
        PlayerPrefs.values = null;
    }
}
