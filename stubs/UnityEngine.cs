// Stand-in for the Unity engine; Engine plays its frames.
global using Quaternion = System.Numerics.Quaternion;
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    public static int frame, level;
    public static int? next;
    public static List<(int frame, GameObject obj, string method)> invokes = new();
    static HashSet<(GameObject, GameObject)> touching = new();

    public static void Add(GameObject obj)
    {
        objects.Add(obj);
        obj.Send("Awake");
        obj.Send("Start");
    }

    public static void Load(int index)
    {
        objects.Clear();
        next = null;
        System.Array.ForEach(Program.Build(level = index), Add);
    }

    public static void Frame(string[] keys)
    {
        (Input.last, Input.held) = (Input.held, keys);
        frame++;
        // Update runs before triggers are checked, unlike Unity, where trigger callbacks come from
        // the physics step before Update.
        objects.ToList().ForEach(o => o.Send("Update"));
        // Colliders are circles of radius 0.5.
        var colliders = objects.FindAll(o => o.GetComponent<Collider2D>() != null);
        var now = (from a in colliders from b in colliders where a != b && ((a.transform.position - b.transform.position) * new Vector3(1, 1, 0)).Length() < 1 select (a, b)).ToHashSet();
        foreach (var (a, b) in now.Except(touching))
            a.Send("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        // Passes no collider, unlike Unity, whose OnTriggerExit2D receives the other Collider2D.
        foreach (var (a, b) in touching.Except(now))
            a.Send("OnTriggerExit2D");
        touching = now;
        foreach (var call in invokes.FindAll(c => c.frame <= frame))
        {
            invokes.Remove(call);
            call.obj.Send(call.method);
        }
        if (next != null)
            Load(next.Value);
    }
}

public class GameObject
{
    public string tag;
    public Transform transform = new();
    public Component[] components;

    public GameObject(params Component[] components) => System.Array.ForEach(this.components = components, c => c.gameObject = this);
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void Send(string message, params object[] args)
    {
        foreach (var script in components.OfType<MonoBehaviour>().Where(s => Engine.objects.Contains(this)))
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { tag = original.tag, transform = { position = position, rotation = rotation } };
        Engine.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only after the current Update
    /// loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Engine.objects.Remove(obj);
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Counts time in frames at a fixed 60 per second, unlike Unity, which waits game seconds. A
    /// time of 0.5 gives 30 frames, and fractions are truncated.
    /// </summary>
    public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.frame + (int)(time * 60), gameObject, methodName));
    public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(c => c.obj == gameObject && c.method == methodName);
}

public class Transform
{
    const float degree = System.MathF.PI / 180;
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;

    public void Rotate(float x, float y, float z) => rotation *= Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree);
    public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    public void Translate(Vector3 translation) => position += Vector3.Transform(translation, rotation);
    public void LookAt(Transform target) => rotation = Quaternion.CreateFromRotationMatrix(System.Numerics.Matrix4x4.CreateWorld(default, position - target.position, Vector3.UnitY));
}

public static class VectorNames
{
    extension(Vector3 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public static Vector3 left => -Vector3.UnitX;
    }
}

public enum KeyCode { W, S, Space }

public static class Input
{
    internal static string[] held = { }, last = { };
    public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key.ToString());
}

public static class Application
{
    public static int targetFrameRate;
    public static bool isPlaying = true;
    public static void LoadLevel(int index) => Engine.next = index;
    public static void Quit() => isPlaying = false;
}

public static class QualitySettings { public static int vSyncCount; }

public static class Mathf { public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max); }

/// <summary>
/// Never returns max, unlike Unity's float Range, which includes it.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

public class Sprite { }

public class SpriteRenderer : Component { public Sprite sprite; }

public class Collider2D : Component { }
