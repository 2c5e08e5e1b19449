// A stand-in for the Unity engine, not the engine: scene objects, their components, prefab copies,
// and the host's part (the player loop, held keys, a click, physics messages sent by hand).
// It does no physics and no rendering, and reads no scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public class Object {
    /// <summary>A live copy of a prefab or object, with copies of its components and their fields.</summary>
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
      GameObject from = original as GameObject ?? ((Component)(Object)original).gameObject;
      var copy = new GameObject(from.name, from.tag);
      foreach (Component c in from.components.Skip(1)) {
        copy.Add(c.Clone());
      }
      copy.transform.position = position;
      copy.transform.rotation = rotation;
      return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components[from.components.IndexOf((Component)(Object)original)];
    }

    /// <summary>The object is gone at the end of the frame.</summary>
    public static void Destroy(Object obj) {
      ((GameObject)obj).destroyed = true;
    }
  }

  public class GameObject : Object {
    internal static readonly List<GameObject> live = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    internal bool destroyed;
    public string name;
    public string tag;

    /// <summary>An object of the scene; a prefab does not run by itself, only its copies do.</summary>
    public GameObject(string name = "GameObject", string tag = "Untagged", bool prefab = false) {
      this.name = name;
      this.tag = tag;
      Add(new Transform());
      if (!prefab) {
        live.Add(this);
      }
    }

    public Transform transform => (Transform)components[0];

    public static GameObject FindWithTag(string tag) => live.FirstOrDefault(o => o.tag == tag);

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    /// <summary>Calls the named method of each script on the object, as physics sends OnTriggerEnter.</summary>
    public void SendMessage(string methodName, object value) {
      foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) {
        Host.Send(b, methodName, value);
      }
    }

    internal Component Add(Component c) {
      c.gameObject = this;
      components.Add(c);
      return c;
    }
  }

  public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public Animation animation => gameObject.GetComponent<Animation>();

    internal Component Clone() => (Component)MemberwiseClone();
  }

  public class MonoBehaviour : Component { }

  public class Collider : Component { }

  public class Collision {
    public Collision(GameObject gameObject) {
      this.gameObject = gameObject;
    }

    public GameObject gameObject { get; }
  }

  public class Animation : Component {
    /// <summary>The clip that Play got last, for the host to read.</summary>
    public string playing;

    public void Play(string animation) {
      playing = animation;
    }
  }

  public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public Vector3 up => rotation * Vector3.up;

    /// <summary>Moves in the object's own space.</summary>
    public void Translate(Vector3 translation) {
      position += rotation * translation;
    }

    public void Translate(float x, float y, float z) {
      Translate(new Vector3(x, y, z));
    }

    public void LookAt(Transform target) {
      rotation = Quaternion.LookRotation(target.position - position);
    }
  }

  /// <summary>What GUI drew: the call, its rect, its text or texture, and GUI.color's alpha.</summary>
  public record Drawing(string call, Rect rect, string text, Texture texture, float alpha);

  /// <summary>The host's part: what Unity's player loop, keyboard, mouse and scene loading do.</summary>
  public static class Host {
    public static float DeltaTime = 1f / 60;
    public static readonly HashSet<string> Keys = new HashSet<string>();
    internal static HashSet<string> keysBefore = new HashSet<string>();
    /// <summary>A click at this screen point during the next frame.</summary>
    public static Vector2? Click;
    /// <summary>What OnGUI drew in the last frame.</summary>
    public static readonly List<Drawing> Drawn = new List<Drawing>();
    public static string Level;
    public static bool Quit;
    static readonly HashSet<Component> started = new HashSet<Component>();
    static double time, fixedTime;

    public static IReadOnlyList<GameObject> Objects => GameObject.live;

    /// <summary>An empty scene at time 0.</summary>
    public static void Reset() {
      GameObject.live.Clear();
      Keys.Clear();
      keysBefore.Clear();
      Drawn.Clear();
      started.Clear();
      Click = null;
      Level = null;
      Quit = false;
      Screen.lockCursor = false;
      GUI.color = new Color(1, 1, 1, 1);
      DeltaTime = 1f / 60;
      time = fixedTime = 0;
    }

    /// <summary>One frame: Start, FixedUpdate for each whole 0.02 s step, Update, OnGUI, then removals.</summary>
    public static void Frame() {
      List<MonoBehaviour> behaviours = GameObject.live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
      Time.deltaTime = DeltaTime;
      foreach (MonoBehaviour b in behaviours.Where(b => started.Add(b))) {
        Send(b, "Start");
      }
      Time.deltaTime = 0.02f;
      for (time += DeltaTime; fixedTime + 0.02 <= time + 1e-6; fixedTime += 0.02) {
        behaviours.ForEach(b => Send(b, "FixedUpdate"));
      }
      Time.deltaTime = DeltaTime;
      behaviours.ForEach(b => Send(b, "Update"));
      Drawn.Clear();
      behaviours.ForEach(b => Send(b, "OnGUI"));
      GameObject.live.RemoveAll(o => o.destroyed);
      keysBefore = new HashSet<string>(Keys);
      Click = null;
    }

    /// <summary>An exception is written to standard error and the frame goes on, as in Unity.</summary>
    internal static void Send(MonoBehaviour b, string message, params object[] args) {
      MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      try {
        method?.Invoke(b, args);
      } catch (TargetInvocationException e) {
        Console.Error.WriteLine(b.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
      }
    }
  }
}
