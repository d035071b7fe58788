// A plain stand-in for the Unity engine: only what src/ and Host.cs use, and Engine.Frame,
// which runs one frame of the scene as Unity would.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    /// <summary>
    /// Destroy removes the object at once in this stub, while Unity destroys it only after the
    /// current frame's updates.
    /// </summary>
    public static void Destroy(GameObject o) => Engine.objects.Remove(o);

    /// <summary>
    /// Rotation is ignored here, whereas Unity applies it to the copy.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform = copy.GetComponent<Transform>();
        copy.transform.position = position;
        return copy;
    }
}

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string method, float delay, float rate) =>
        Engine.invokes.Add((this, method, Time.time + delay, rate));
}

public class GameObject
{
    public string name, tag = "Untagged";
    public List<Component> components = new();
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public void Translate(Vector3 v) => position += v;
}

public class Rigidbody2D : Component { public Vector2 velocity; }

public class Collider2D : Component { }

public struct Quaternion { }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 right => new(1, 0);
    public static Vector2 up => new(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
    public static Vector2 operator -(Vector2 v) => new(-v.x, -v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public struct Vector3
{
    public float x, y;
    public Vector3(float x, float y) { this.x = x; this.y = y; }
    public static Vector3 up => new(0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public enum KeyCode { A, D, S, W, UpArrow, DownArrow, LeftArrow, RightArrow, Space, Return, Escape, Mouse0 }

public static class Input
{
    public static List<KeyCode> held = new(), down = new();
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);

    public static float GetAxisRaw(string axis) => axis == "Horizontal"
        ? Held(KeyCode.RightArrow, KeyCode.D) - Held(KeyCode.LeftArrow, KeyCode.A)
        : Held(KeyCode.UpArrow, KeyCode.W) - Held(KeyCode.DownArrow, KeyCode.S);

    static int Held(KeyCode arrow, KeyCode letter) => GetKey(arrow) || GetKey(letter) ? 1 : 0;
}

public static class Time { public static float time; }

public static class Screen { public static int height = 600; }

public class Camera
{
    public static Camera main = new();
    public Vector3 WorldToScreenPoint(Vector3 p) => (p + new Vector3(5, 5)) * (Screen.height / 10);
}

public static class Application
{
    public static bool quit;
    /// <summary>
    /// This stub prints the link instead of opening it as Unity does.
    /// </summary>
    public static void OpenURL(string url) => Console.WriteLine(url);
    /// <summary>
    /// This stub only sets the flag that Host's loop reads, while Unity closes the player.
    /// </summary>
    public static void Quit() => quit = true;
}

public static class Engine
{
    const float step = 0.1f;
    public static List<GameObject> objects = new();
    public static List<(MonoBehaviour, string, float due, float rate)> invokes = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Frame(List<KeyCode> keys)
    {
        Input.down = keys.Except(Input.held).ToList();
        Input.held = keys;
        foreach (var b in All<MonoBehaviour>())
            if (started.Add(b)) Call(b, "Start");
        // FixedUpdate runs exactly once per frame here, whereas Unity runs it on its own fixed
        // timestep.
        Each("FixedUpdate");
        foreach (var r in All<Rigidbody2D>())
            r.transform.position += r.velocity * step;
        // Overlapping colliders get OnTriggerEnter2D on every frame they overlap, with no
        // rigidbody needed; Unity sends it once, when the overlap begins.
        foreach (var a in All<Collider2D>())
            foreach (var b in All<Collider2D>())
                if (a != b && Math.Abs(a.transform.position.x - b.transform.position.x) < 1
                    && Math.Abs(a.transform.position.y - b.transform.position.y) < 1)
                    a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Call(s, "OnTriggerEnter2D", b));
        Each("Update");
        for (int i = 0; i < invokes.Count; i++)
        {
            var (b, method, due, rate) = invokes[i];
            if (due > Time.time + step / 2) continue;
            Call(b, method);
            invokes[i] = (b, method, due + rate, rate);
        }
        Time.time += step;
    }

    static List<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>().ToList();

    static void Each(string method) => All<MonoBehaviour>().ForEach(b => Call(b, method));

    // Called by name, as Unity does; a destroyed object gets no more calls.
    static void Call(MonoBehaviour b, string method, params object[] args)
    {
        if (objects.Contains(b.gameObject))
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(b, args);
    }
}
