/*
 * Each frame opens fileName, disposed at method end, and loads "Map2" if the name equals
 * "bombardir.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap2 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "bombardir.txt") {
      Application.LoadLevel("Map2");
    }
  }
}
