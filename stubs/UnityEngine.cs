// A plain stand-in for the Unity engine, not the engine: only the members that the scripts, the
// tests and the example host call, so that the scripts build and run as a .NET program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 forward => new Vector3(0, 0, 1);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
}

public struct Color
{
    public float r, g, b, a;

    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
}

public static class Mathf
{
    public static int Abs(int value) => Math.Abs(value);

    public static float Abs(float f) => Math.Abs(f);

    public static float Pow(float f, float p) => MathF.Pow(f, p);

    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
}

public static class Random
{
    static readonly System.Random random = new();

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

/// <summary>
/// the player moves time on by deltaTime, one fixed step a frame
/// </summary>
public static class Time
{
    public static float time;
    public static float deltaTime = 0.02f;
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new();

    public static void SetInt(string key, int value) => ints[key] = value;

    public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

    public static void DeleteKey(string key) => ints.Remove(key);
}

public class Transform
{
    public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);

    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class GameObject
{
    internal readonly List<Component> components = new();

    public Transform transform { get; } = new Transform();

    public bool activeSelf { get; private set; } = true;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// calls the named method, private ones too, on every component of this object that has it
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (Component c in components.ToArray())
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class SpriteRenderer : Component
{
    public Color color;
}

public class CircleCollider2D : Component
{
    public float radius = 0.5f;
}

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class MonoBehaviour : Component
{
    internal class Routine { public MonoBehaviour owner; public string name; public IEnumerator steps; public float at; }

    /// <summary>
    /// the running coroutines of every script; a scene load ends them all
    /// </summary>
    internal static readonly List<Routine> routines = new();

    /// <summary>
    /// runs the script's IEnumerator method of that name to its first yield at once
    /// </summary>
    public void StartCoroutine(string methodName)
    {
        IEnumerator steps = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        Routine routine = new Routine { owner = this, name = methodName, steps = steps };
        routines.Add(routine);
        Step(routine);
    }

    /// <summary>
    /// ends every coroutine of that name, the one that is running now included
    /// </summary>
    public void StopCoroutine(string methodName) => routines.RemoveAll(r => r.owner == this && r.name == methodName);

    /// <summary>
    /// one step of the coroutines, once a frame after FixedUpdate: null waits a frame,
    /// WaitForSeconds until Time.time has moved on that far
    /// </summary>
    internal static void StepCoroutines()
    {
        foreach (Routine routine in routines.ToArray())
            if (routines.Contains(routine) && routine.at <= Time.time) Step(routine);
    }

    static void Step(Routine routine)
    {
        if (!routine.steps.MoveNext()) routines.Remove(routine);
        else routine.at = routine.steps.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
    }
}
