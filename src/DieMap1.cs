/*
 * Loads the "die" scene when this object collides with an object named Lava.
 */
using UnityEngine;

public class DieMap1 : MonoBehaviour {
  void OnCollisionEnter(Collision col) {
    if (col.gameObject.name == "Lava") {
      Application.LoadLevel("die");
    }
  }
}
