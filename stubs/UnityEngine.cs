// A plain stand-in for the Unity engine: only what this project calls.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        foreach (var c in original.components)
            copy.Add((Component)c.MemberwiseClone());
        return copy;
    }
    /// <summary>
    /// This removes the object at once and does nothing for a component, unlike Unity, which
    /// destroys after the frame and can remove one component.
    /// </summary>
    public static void Destroy(Object o) => GameObject.scene.Remove(o as GameObject);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string tag;
    public int layer;
    public Transform transform;
    public List<Component> components = new();
    public GameObject(string name) { this.name = name; transform = new Transform { gameObject = this }; scene.Add(this); }
    public T AddComponent<T>() where T : Component, new() => Add(new T());
    internal T Add<T>(T c) where T : Component { c.gameObject = this; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string t) => tag == t;
    public static GameObject FindGameObjectWithTag(string t) => scene.Find(o => o.CompareTag(t));
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public bool enabled = true;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    /// <summary>
    /// Both look only on this object, where Unity also searches parents or children.
    /// </summary>
    public T GetComponentInParent<T>() => GetComponent<T>();
    public T GetComponentInChildren<T>() => GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class AudioClip : Object { }
public class AudioSource : Component { public AudioClip clip; public void Play() { } }
public class Animator : Component { public void Play(string state) { } public void SetBool(string name, bool value) { } }

public class Transform : Component
{
    public Vector3 position, forward;
    public Quaternion rotation;
    public void LookAt(Vector3 point) => forward = Vector3.Normalize(point - position);
}

public enum ForceMode { Impulse }
public class Rigidbody : Component { public Vector3 velocity; public void AddForce(Vector3 force, ForceMode mode) => velocity += force; }

public struct LayerMask { public int value; }

public static class Physics
{
    /// <summary>
    /// This tests object positions against the radius, while Unity tests collider shapes.
    /// </summary>
    public static Collider[] OverlapSphere(Vector3 center, float radius, int mask) => GameObject.scene
        .Where(o => (mask >> o.layer & 1) == 1 && Vector3.Distance(o.transform.position, center) <= radius)
        .SelectMany(o => o.components.OfType<Collider>()).ToArray();
}

public static class Random
{
    static System.Random random = new();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Time { public static float deltaTime; }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public record struct Color(float r, float g, float b) { public static Color red => new(1, 0, 0); }
public static class Gizmos { public static Color color; public static void DrawWireSphere(Vector3 center, float radius) { } }
