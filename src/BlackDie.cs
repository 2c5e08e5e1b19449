using UnityEngine;

/// <summary>
/// Darkens the screen frame by frame and loads "die" after 1500 frames unless diemsek is reset.
/// </summary>
public class BlackDie : MonoBehaviour {
  public Texture die;
  public float msek;
  public static float diemsek;

  void Start() {
    // c and diemsek are static and shared with GiveMe, so the fade and the 1500 frames restart when
    // the scene starts.
    BlackDie.c.a = 0.0f;
    BlackDie.diemsek = 0.0f;
  }

  void Update() {
    this.msek++;
    BlackDie.diemsek++;
    // Always true after the increment, so the alpha rises 0.0007 every frame, reaching about 1
    // after roughly 1430 frames.
    if (this.msek == 1) {
      BlackDie.c.a = BlackDie.c.a + 0.0007f;
      this.msek = 0;
    }

    if (BlackDie.diemsek == 1500.0f) {
      Application.LoadLevel("die");
    }
  }

  public static Color c = GUI.color;

  void OnGUI() {
    GUI.color = BlackDie.c;
    GUI.DrawTexture(new Rect(Screen.width / 1500 - this.die.width / 854, Screen.height / 1500 - this.die.height / 854, 1280, 854), this.die);
  }
}
