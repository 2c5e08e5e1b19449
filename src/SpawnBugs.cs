using System;
using UnityEngine;

public class SpawnBugs : MonoBehaviour {
  public float RX;
  public float RZ;
  public float RY;
  public GameObject bug;

  /// <summary>
  /// Two draws from 1 to 999 match with a chance of 1 in 999 per frame.
  /// </summary>
  void Update() {
    int ks = UnityEngine.Random.Range(1, 1000);
    int g = UnityEngine.Random.Range(1, 1000);
    if (ks == g) {
      // The Euler arguments are given in the order RX, RZ, RY.
      Instantiate(this.bug, this.transform.position, Quaternion.Euler(this.RX, this.RZ, this.RY));
    }
  }
}
