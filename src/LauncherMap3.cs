/*
 * Each frame opens fileName, disposed at method end, and loads "Map3" if the name equals
 * "anomalles.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap3 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "anomalles.txt") {
      Application.LoadLevel("Map3");
    }
  }
}
