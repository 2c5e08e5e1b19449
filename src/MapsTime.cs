/*
 * Lowers s by one every 60 frames and shows it in a label; from the default 60, "survive" loads
 * after 3600 frames.
 */
using UnityEngine;

public class MapsTime : MonoBehaviour {
  public float s = 60f;
  public float msek;
  public GUIStyle myGUIStyle;

  void Update() {
    this.msek++;
    if (this.msek == 60) {
      this.msek = 0;
      this.s--;
    }
    if (this.s == 0) {
      Application.LoadLevel("survive");
    }
  }

  void OnGUI() {
    GUI.Label(new Rect(10, 10, 200, 20), "Выжить:" + s, myGUIStyle);
  }
}
