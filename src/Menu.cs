/*
 * Draws a scrolling list of nine buttons, each loading one level by scene name, plus a text area
 * near the lower right.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
  public GUIStyle myGUIStyle;
  public string stringToEdit = "Alpha";
  public Vector2 scrollPosition = Vector2.zero;

  void OnGUI() {
    // The view is 200 tall but its content is 250, so it scrolls by up to 50. The nine 20-pixel
    // buttons fill the first 180, and scrollPosition is stored back each frame so the scroll
    // persists.
    this.scrollPosition = GUI.BeginScrollView(new Rect(25, 115, 200, 200), this.scrollPosition, new Rect(0, 0, 100, 250));
    // The first button loads scene "1" and the rest load "Map2" to "Map9" in order; these are the
    // same scene names that LauncherMap1 to LauncherMap9 load.
    if (GUI.Button(new Rect(0, 0, 200, 20), "Лавовый потоп", myGUIStyle)) {
      Application.LoadLevel("1");
    }
    if (GUI.Button(new Rect(0, 20, 200, 20), "Бомбандировка", myGUIStyle)) {
      Application.LoadLevel("Map2");
    }
    if (GUI.Button(new Rect(0, 40, 200, 20), "Аномальный лес", myGUIStyle)) {
      Application.LoadLevel("Map3");
    }
    if (GUI.Button(new Rect(0, 60, 200, 20), "UFO", myGUIStyle)) {
      Application.LoadLevel("Map4");
    }
    if (GUI.Button(new Rect(0, 80, 200, 20), "Метеоритный дождь", myGUIStyle)) {
      Application.LoadLevel("Map5");
    }
    if (GUI.Button(new Rect(0, 100, 200, 20), "Смертельная жажда", myGUIStyle)) {
      Application.LoadLevel("Map6");
    }
    if (GUI.Button(new Rect(0, 120, 200, 20), "Ледниковый период", myGUIStyle)) {
      Application.LoadLevel("Map7");
    }
    if (GUI.Button(new Rect(0, 140, 200, 20), "Тотемы со стрелами", myGUIStyle)) {
      Application.LoadLevel("Map8");
    }
    if (GUI.Button(new Rect(0, 160, 200, 20), "Золотые жуки", myGUIStyle)) {
      Application.LoadLevel("Map9");
    }
    GUI.EndScrollView();
    // Shows stringToEdit in a 200 by 100 area with a 200-character cap; the returned text is not
    // assigned back, so the area keeps showing stringToEdit.
    GUI.TextArea(new Rect(1100, 800, 200, 100), stringToEdit, 200, myGUIStyle);
  }
}
