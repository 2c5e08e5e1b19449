/*
 * Each frame opens fileName, disposed at method end, and loads "Map6" if the name equals
 * "water.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap6 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "water.txt") {
      Application.LoadLevel("Map6");
    }
  }
}
