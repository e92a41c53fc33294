// Stand-in for the Unity engine: the members that the game's scripts call, and Engine running the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
public enum KeyCode { W, A, S, D, T, Q, Return, Escape, LeftShift }

public struct Vector3 {
 public float x, y, z;
 public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
 public static Vector3 forward => new Vector3(0, 0, 1);
 public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
}

public struct Quaternion {
 public float x, y, z, w;
 public static Quaternion identity => new Quaternion { w = 1 };
 public static Vector3 operator *(Quaternion q, Vector3 v) {
    float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
    return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
 }
}

public class Object {
 public string name;
 public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
    var source = (GameObject)original;
    var clone = new GameObject(source.name + "(Clone)") { active = source.active };
    foreach (var c in source.components.Where(c => c is not Transform)) {
        var copy = (Component)c.MemberwiseClone();
        copy.gameObject = clone;
        if (copy is MonoBehaviour m) { m.started = false; m.routines = new(); }
        clone.components.Add(copy);
    }
    clone.transform.position = position; clone.transform.rotation = rotation;
    return clone;
 }
 /// <summary>
 /// This stub removes the object at once, unlike Unity, which destroys it at the end of the frame.
 /// A Component argument becomes null here and removes nothing.
 /// </summary>
 public static void Destroy(Object obj) => Engine.scene.Remove(obj as GameObject);
}

public class GameObject : Object {
 public bool active = true;
 public Transform transform;
 internal List<Component> components = new();
 public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); Engine.scene.Add(this); }
 public void SetActive(bool value) => active = value;
 public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
 public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
 public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
 public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.active && g.name == name);
 public void SendMessage(string methodName, object value) { if (active) foreach (var m in components.OfType<MonoBehaviour>()) m.Call(methodName, value); }
}

public class Component : Object {
 public GameObject gameObject;
 public Transform transform => gameObject.transform;
 public AudioSource audio => GetComponent<AudioSource>();
 public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
 public Component GetComponent(Type type) => gameObject.GetComponent(type);
}

public class Transform : Component { public Vector3 position; public Quaternion rotation = Quaternion.identity; public Vector3 forward => rotation * Vector3.forward; }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collider : Component { }
public class AudioSource : Component { public bool isPlaying; public void Play() => isPlaying = true; }
public class GUISkin : Object { }
public class WaitForSeconds { public float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }

public class MonoBehaviour : Component {
 internal bool started;
 internal List<(IEnumerator routine, decimal at)> routines = new();
 /// <summary>
 /// A routine that yields anything other than WaitForSeconds is due at once, so Frame resumes it in
 /// the same frame, unlike Unity, which resumes a yield of null on the next frame.
 /// </summary>
 public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add((routine, Engine.time + (decimal)((routine.Current as WaitForSeconds)?.seconds ?? 0))); }
 /// <summary>
 /// The stub finds only public methods and skips a missing one silently, unlike Unity, which also
 /// calls non-public Start, Update and message methods and by default reports a message that has no
 /// receiver.
 /// </summary>
 internal void Call(string method, params object[] args) => GetType().GetMethod(method)?.Invoke(this, args);
}

public static class Input {
 internal static HashSet<KeyCode> held = new(), down = new();
 public static bool GetKey(KeyCode key) => held.Contains(key);
 public static bool GetKey(string name) => GetKey(Enum.Parse<KeyCode>(name.Replace(" ", ""), true));
 public static bool GetKeyDown(KeyCode key) => down.Contains(key);
}

public static class Time { public static float deltaTime, timeScale = 1; }
public static class Screen { public static bool lockCursor; }
public static class GUI { public static GUISkin skin; }
public static class GUILayout { public static List<string> labels = new(); public static void Label(string text) => labels.Add(text); }

public static class Application {
 public static string loadedLevelName;
 public static int loadedLevel;
 public static bool quit;
 public static void LoadLevel(string name) { loadedLevelName = name; Engine.scene.Clear(); }
 // a level loaded by number is named by its number
 public static void LoadLevel(int level) { loadedLevel = level; LoadLevel(level.ToString()); }
 public static void Quit() => quit = true;
}

public static class Engine {
 public static List<GameObject> scene = new();
 // decimal: frames of 0.1 s add up exactly
 internal static decimal time;
 public static void Frame(float seconds, params KeyCode[] held) {
    Input.down = held.Except(Input.held).ToHashSet(); Input.held = held.ToHashSet();
    Time.deltaTime = seconds * Time.timeScale; time += (decimal)Time.deltaTime;
    GUILayout.labels.Clear();
    foreach (var g in scene.ToList())
        foreach (var m in g.components.OfType<MonoBehaviour>())
            if (g.active && scene.Contains(g)) {
                if (!m.started) { m.started = true; m.Call("Start"); }
                m.Call("Update");
                foreach (var r in m.routines.Where(r => r.at <= time).ToList()) { m.routines.Remove(r); m.StartCoroutine(r.routine); }
                m.Call("OnGUI");
            }
 }
}
}
