/*
 * Each frame opens fileName, disposed at method end, and loads "Map9" if the name equals
 * "bugs.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap9 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "bugs.txt") {
      Application.LoadLevel("Map9");
    }
  }
}
