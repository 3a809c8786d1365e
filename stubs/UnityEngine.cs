// A plain stand-in for the Unity engine, which is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }
public class Transform { public Vector3 position; }
public static class Time { public static float deltaTime; }
public static class Input { public static float Horizontal; public static float GetAxis(string axis) => Horizontal; }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }
public static class Mathf { public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max); }

public class Object
{
  public static Object Instantiate(Object template)
  {
    var from = (GameObject)template;
    var copy = new GameObject{ tag = from.tag, active = false, transform = new(){ position = from.transform.position } };
    copy.components = from.components.Select(c => (Component)c.MemberwiseClone()).ToList();
    copy.components.ForEach(c => c.gameObject = copy);
    copy.SetActiveRecursively(true);
    return copy;
  }

  /// <summary>
  /// Removal is immediate here, while Unity destroys objects at the end of the frame.
  /// </summary>
  public static void Destroy(Object o)
  {
    if(Scene.Objects.Remove((GameObject)o)){
      ((GameObject)o).SetActiveRecursively(false);
    }
  }
}

public class GameObject : Object
{
  public string tag;
  public bool active = true;
  public Transform transform = new();
  internal List<Component> components = new();

  public GameObject(){ Scene.Objects.Add(this); }

  public T AddComponent<T>() where T : Component, new()
  {
    var c = new T{ gameObject = this };
    components.Add(c);
    if(active){
      c.Call("OnEnable");
    }
    return c;
  }

  public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

  public void SetActiveRecursively(bool state)
  {
    if(state != active){
      active = state;
      SendMessage(state ? "OnEnable" : "OnDisable");
    }
  }

  /// <summary>
  /// Components of an inactive object get the message too, unlike Unity, which sends none to
  /// inactive objects.
  /// </summary>
  public void SendMessage(string name, params object[] arg) => components.ToList().ForEach(c => c.Call(name, arg));
}

public class Component : Object
{
  public GameObject gameObject;
  public Transform transform => gameObject.transform;
  public GUIText guiText => gameObject.GetComponent<GUIText>();
  public bool CompareTag(string tag) => gameObject.tag == tag;

  // Private ones too, as Unity calls them.
  internal void Call(string method, params object[] arg) =>
    GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, arg);
}

public class MonoBehaviour : Component {}
public class GUIText : Component { public string text; }
public class Rigidbody : Component {}

// A box in x and y: the game is flat.
public class Collider : Component
{
  public Vector3 size = new(1, 1, 1);
  internal bool Touches(Collider o) => Math.Abs(transform.position.x - o.transform.position.x) * 2 < size.x + o.size.x
    && Math.Abs(transform.position.y - o.transform.position.y) * 2 < size.y + o.size.y;
}

// Kept in a file, so they outlive the run.
public static class PlayerPrefs
{
  public static string path = "PlayerPrefs.txt";
  static Dictionary<string, int> Read() => !File.Exists(path) ? new()
    : File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
  public static int GetInt(string key, int value) => Read().GetValueOrDefault(key, value);
  public static void SetInt(string key, int value) =>
    File.WriteAllLines(path, Read().Where(p => p.Key != key).Select(p => p.Key + "=" + p.Value).Append(key + "=" + value));
}

// One frame; destroyed objects are inactive and get no more messages.
public static class Scene
{
  public static List<GameObject> Objects = new();
  static List<T> All<T>() => Objects.Where(o => o.active).Select(o => o.GetComponent<T>()).OfType<T>().ToList();

  public static void Step(float deltaTime)
  {
    Time.deltaTime = deltaTime;
    foreach(var o in Objects.ToArray().Where(o => o.active)){
      o.SendMessage("Update");
    }
    // A constant fall of 2 units a second, not Unity's accelerating gravity.
    All<Rigidbody>().ForEach(r => r.transform.position.y -= 2 * deltaTime);
    var colliders = All<Collider>();
    foreach(var (a, b) in from a in colliders from b in colliders
      where a != b && a.gameObject.active && b.gameObject.active && a.Touches(b) select (a, b)){
      // Sent on every step for each touching pair, both ways round, where Unity's OnTriggerEnter
      // fires once when contact begins.
      a.gameObject.SendMessage("OnTriggerEnter", b);
    }
  }
}
