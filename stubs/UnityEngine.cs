// A plain stand-in for the Unity engine: only what src/ calls, and Scene.Frame, which runs it.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

public enum KeyCode { J, K, L, Space }

public enum ForceMode2D { Impulse }

public struct Quaternion { public static Quaternion identity; }

public record struct Vector2(float x, float y)
{
    public static Vector2 up = new(0, 1);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 right = new(1, 0, 0), forward = new(0, 0, 1), back = new(0, 0, -1);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Mathf { public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max); }

public static class Time { public static float deltaTime; }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Unity's Instantiate clones the whole object with its components, but this stub copies
        // only the tag and sets the position, so the copy has no components.
        Scene.objects.Add(new GameObject { tag = original.tag, transform = { position = position } });
        return Scene.objects[^1];
    }

    /// <summary>
    /// This stub removes the object at once, unlike Unity, which destroys it after the current
    /// Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => Scene.objects.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public void SendMessage(string methodName, params object[] value) => components.ForEach(component => component.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform
{
    public Vector3 position, eulerAngles;
    public void Translate(Vector3 translation) => position += translation;
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// This stub ignores the mode and the mass and adds the force straight to velocity, while
    /// Unity's impulse mode divides the force by the body's mass.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public class Collider2D : Component;

public record Collision2D(GameObject gameObject);

public record WaitForSeconds(float seconds);

public record WaitForSecondsRealtime(float seconds) : WaitForSeconds(seconds);

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Scene.Run(gameObject, routine);
}

public static class Scene
{
    public static List<GameObject> objects = new();
    static float time;
    static HashSet<GameObject> started = new();
    static List<(GameObject owner, IEnumerator routine, float until)> routines = new();

    public static void Run(GameObject owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
    }

    // Start once, then Update and LateUpdate, then the coroutines whose wait is over.
    public static void Frame(float seconds)
    {
        time += Time.deltaTime = seconds;
        foreach (var gameObject in objects.ToList().Where(objects.Contains))
        {
            if (started.Add(gameObject))
                gameObject.SendMessage("Start");
            gameObject.SendMessage("Update");
            gameObject.SendMessage("LateUpdate");
        }
        foreach (var waiting in routines.Where(r => time >= r.until && objects.Contains(r.owner)).ToList())
        {
            routines.Remove(waiting);
            Run(waiting.owner, waiting.routine);
        }
        Input.keys.Clear();
    }
}
