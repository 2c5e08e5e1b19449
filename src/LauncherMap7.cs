/*
 * Each frame opens fileName, disposed at method end, and loads "Map7" if the name equals
 * "ice.txt".
 */
using UnityEngine;
using System.IO;

public class LauncherMap7 : MonoBehaviour {
  public string fileName;

  void Update() {
    using StreamReader reader = new StreamReader(fileName);
    if (fileName == "ice.txt") {
      Application.LoadLevel("Map7");
    }
  }
}
