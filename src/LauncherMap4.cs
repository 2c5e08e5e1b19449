/*
 * Each frame opens fileName, disposed at method end, and loads "Map4" if the name equals
 * "ufo.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap4 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "ufo.txt") {
      Application.LoadLevel("Map4");
    }
  }
}
