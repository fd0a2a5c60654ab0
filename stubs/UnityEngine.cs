// A stand-in for the Unity engine: the members that src/ and the start call, and the rules they rely on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
}

public enum KeyCode { Escape }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    public static HashSet<string> held = [];
    public static HashSet<KeyCode> down = [];

    public static bool GetKey(string name) => held.Contains(name);

    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}

public static class Time
{
    public static float timeScale = 1f, deltaTime;
}

public static class Application
{
    public static event Action quitting;

    /// <summary>
    /// Only raises quitting and returns, and the process keeps running, unlike a Unity player,
    /// which shuts down.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public class Object
{
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

    public static IEnumerable<T> FindObjectsOfType<T>() =>
        GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<T>();
}

public class GameObject : Object
{
    public static List<GameObject> all = [];
    public List<Component> components = [];
    public string name;
    public bool activeSelf = true;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Components without the method are skipped silently, unlike Unity, whose default
    /// RequireReceiver option logs an error when nothing receives the message.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.Call(methodName, value));
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public string name => gameObject.name;

    internal void Call(string methodName, object value = null)
    {
        MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : [value]);
    }
}

public class Transform : Component
{
    public Vector3 position;
}

public class Collider : Component
{
}

public class BoxCollider : Collider
{
    public Vector3 size;

    internal bool Under(Vector3 p)
    {
        Vector3 c = transform.position;
        return p.y >= c.y && Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.z - c.z) <= size.z / 2;
    }
}

public class Collision
{
    public Collider collider;
}

public class Rigidbody : Component
{
    public Vector3 velocity;

    public Vector3 position { get => transform.position; set => transform.position = value; }

    public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * Player.step;

    /// <summary>
    /// Only gravity and a ground test move a body. Nothing collides and no collision or trigger
    /// messages are sent, unlike Unity's physics, which raises them itself.
    /// </summary>
    internal void Move()
    {
        Vector3 p = position;
        if (!FindObjectsOfType<BoxCollider>().Any(ground => ground.Under(p)))
        {
            velocity.y -= 9.81f * Player.step;
        }
        position = p + velocity * Player.step;
    }
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Player.After(time, () => Call(methodName));

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            Player.After((routine.Current as WaitForSeconds)?.seconds ?? 0f, () => StartCoroutine(routine));
        }
    }
}

public static class Player
{
    public const float step = 0.02f;
    internal static List<(double due, Action action)> timers = [];
    static double clock;

    internal static void After(float seconds, Action action) => timers.Add((clock + seconds, action));

    public static void Frame()
    {
        if (Time.timeScale > 0f)
        {
            Time.deltaTime = step;
            Send("FixedUpdate");
            Object.FindObjectsOfType<Rigidbody>().ToList().ForEach(body => body.Move());
        }
        Time.deltaTime = step * Time.timeScale;
        Send("Update");
        clock += Time.deltaTime;
        foreach (var timer in timers.Where(t => t.due <= clock + 1e-4).ToList())
        {
            if (timers.Remove(timer))
            {
                timer.action();
            }
        }
    }

    static void Send(string methodName) => GameObject.all.Where(g => g.activeSelf).ToList().ForEach(g => g.SendMessage(methodName));
}
