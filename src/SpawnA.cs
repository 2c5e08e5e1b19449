/*
 * At start, places ten unrotated copies of A1 at height 10, with integer x and z each drawn from
 * 100 to 899.
 */
using System;
using UnityEngine;

public class SpawnA : MonoBehaviour {
  public GameObject A1;

  void Start() {
    for (int j = 0; j < 10; j++) {
      int spawnPointX = UnityEngine.Random.Range(100, 900);
      int spawnPointZ = UnityEngine.Random.Range(100, 900);
      Instantiate(this.A1, new Vector3(spawnPointX, 10, spawnPointZ), Quaternion.Euler(0, 0, 0));
    }
  }
}
