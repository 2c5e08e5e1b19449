/*
 * Each frame draws two integers from 1 to 999 and spawns bug here when they match, about once per
 * 999 frames, using Euler angles RX, RZ and RY as x, y and z.
 */
using System;
using UnityEngine;

public class SpawnBugs : MonoBehaviour {
  public float RX;
  public float RZ;
  public float RY;
  public GameObject bug;

  void Update() {
    int firstDraw = UnityEngine.Random.Range(1, 1000);
    int secondDraw = UnityEngine.Random.Range(1, 1000);
    if (firstDraw == secondDraw) {
      Instantiate(this.bug, this.transform.position, Quaternion.Euler(this.RX, this.RZ, this.RY));
    }
  }
}
