/*
 * Keeps a shared flag set while an object named A1 is inside this trigger, widens an on-screen bar
 * by 15 on trigger exits, and draws it over a 180 by 35 background.
 */
using UnityEngine;

public class Adr : MonoBehaviour {
  public float adrw;
  public static bool adrp;
  public Texture adr;
  public Texture adrback;
  public Transform target;

  void Update() {
    if (this.adrw == 175.0f && Input.GetKey("x") && this.adrw == 0f) {
    }
  }

  void OnTriggerEnter(Collider other) {
    if (other.gameObject.name == "A1") {
      Adr.adrp = true;
    }
  }

  void OnTriggerExit(Collider other) {
    if (other.gameObject.name == "A1") {
      Adr.adrp = false;
    }
    // While A1 is still inside, every exit adds 15; otherwise the bar stops growing once its width
    // equals exactly 175.
    if (Adr.adrp == true) {
      this.adrw = this.adrw + 15f;
    } else if (this.adrw != 175.0f) {
      this.adrw = this.adrw + 15f;
    }
  }

  void OnGUI() {
    GUI.DrawTexture(new Rect(25, 790, 180, 35), adrback);
    GUI.DrawTexture(new Rect(29, 795, this.adrw, 25), adr);
  }
}
