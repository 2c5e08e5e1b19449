// A stand-in for the Unity engine, not the engine: input, time, screen, scene loading and the
// immediate-mode GUI, answered from the host's part in Scene.cs. Nothing is drawn; GUI calls are recorded.
using System.Collections.Generic;

namespace UnityEngine {
  public static class Input {
    public static bool GetKey(string name) => Host.Keys.Contains(name);
    public static bool GetKeyDown(string name) => GetKey(name) && !Host.keysBefore.Contains(name);
    public static bool GetKeyUp(string name) => !GetKey(name) && Host.keysBefore.Contains(name);
  }

  public static class Application {
    public static void LoadLevel(string name) {
      Host.Level = name;
    }

    public static void Quit() {
      Host.Quit = true;
    }
  }

  public static class Time {
    public static float deltaTime { get; internal set; } = 1f / 60;
  }

  public static class Screen {
    public static int width = 1280;
    public static int height = 854;
    public static bool lockCursor;
  }

  public class GUIStyle { }

  /// <summary>A blank placeholder with a size.</summary>
  public class Texture {
    public Texture(int width, int height) {
      this.width = width;
      this.height = height;
    }

    public int width { get; }
    public int height { get; }
  }

  public static class GUI {
    public static Color color = new Color(1, 1, 1, 1);
    static readonly Stack<(Vector2 origin, Rect clip)> views = new Stack<(Vector2, Rect)>();

    public static void Label(Rect position, string text, GUIStyle style) {
      Draw("Label", position, text, null);
    }

    public static void DrawTexture(Rect position, Texture image) {
      Draw("DrawTexture", position, null, image);
    }

    public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) {
      Draw("TextArea", position, text, null);
      return text;
    }

    /// <summary>True when the host's click falls inside the button and inside the scroll view around it.</summary>
    public static bool Button(Rect position, string text, GUIStyle style) {
      Draw("Button", position, text, null);
      Vector2 o = views.Count > 0 ? views.Peek().origin : Vector2.zero;
      return Host.Click is Vector2 c && (views.Count == 0 || views.Peek().clip.Contains(c))
        && new Rect(position.x + o.x, position.y + o.y, position.width, position.height).Contains(c);
    }

    public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) {
      views.Push((new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y), position));
      return scrollPosition;
    }

    public static void EndScrollView() {
      views.Pop();
    }

    static void Draw(string call, Rect position, string text, Texture image) {
      Host.Drawn.Add(new Drawing(call, position, text, image, color.a));
    }
  }
}
