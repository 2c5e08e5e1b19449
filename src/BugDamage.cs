/*
 * While this object is within 0.8 units of the object tagged Target, raises the alpha of a shared
 * static GUI color by 0.01 per frame and draws a full-screen texture in that color; once alpha
 * passes 1, it loads "die".
 */
using UnityEngine;

public class BugDamage : MonoBehaviour {
  public Texture die;
  public static Color c = GUI.color;
  public Transform player;
  public static bool bdamage = false;

  void Start() {
    BugDamage.c.a = 0.0f;
  }

  void Update() {
    Transform Target = GameObject.FindWithTag("Target").transform;
    float r = (this.transform.position - Target.transform.position).magnitude;
    if (r < 0.8f) {
      BugDamage.bdamage = true;
    }

    if (r > 0.8f) {
      BugDamage.bdamage = false;
    }

    if (BugDamage.bdamage) {
      BugDamage.c.a = BugDamage.c.a + 0.01f;
    }

    if (BugDamage.c.a > 1) {
      Application.LoadLevel("die");
    }
  }

  void OnGUI() {
    GUI.color = BugDamage.c;
    GUI.DrawTexture(new Rect(Screen.width / 1500 - this.die.width / 854, Screen.height / 1500 - this.die.height / 854, 1280, 854), this.die);
  }
}
