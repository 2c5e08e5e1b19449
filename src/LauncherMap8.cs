/*
 * Each frame opens fileName, disposed at method end, and loads "Map8" if the name equals
 * "totems.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap8 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "totems.txt") {
      Application.LoadLevel("Map8");
    }
  }
}
