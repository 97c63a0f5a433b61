// Stand-in for the Unity engine: only the members that src/ and the example call. A sound played
// is written as its name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Equality here, == included, is exact; Unity's Vector3 == allows a small tolerance.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    public Vector3 lossyScale => localScale;
    public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
}

public class GameObject(string name)
{
    public string name = name;
    public Transform transform = new();
    List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls the method, private or public, on each component.
    public void SendMessage(string methodName, params object[] value)
    {
        // A method that no component has is skipped silently; Unity's SendMessage logs an error by
        // default.
        foreach (Component component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string name => gameObject.name;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine(clip.name);
}

public class AudioClip
{
    public string name;
}

public class Collision
{
    public GameObject gameObject;
}

public static class Resources
{
    public static T Load<T>(string path) where T : AudioClip, new() =>
        File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav")) ? new T { name = path } : null;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes[axisName];
}

public static class Time
{
    /// <summary>
    /// Callers set this field here; in Unity it is read-only and the engine sets it each frame.
    /// </summary>
    public static float deltaTime;
}
