/*
 * Each frame opens fileName, disposed at method end, and loads "Map5" if the name equals
 * "meteorain.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap5 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "meteorain.txt") {
      Application.LoadLevel("Map5");
    }
  }
}
