/*
 * Each frame opens fileName, disposed at method end, and loads scene "1" if the name equals
 * "lava.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap1 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "lava.txt") {
      Application.LoadLevel("1");
    }
  }
}
