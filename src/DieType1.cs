/*
 * Loads the "die" scene when an object named Player enters this trigger.
 */
using UnityEngine;

public class DieType1 : MonoBehaviour {
  void OnTriggerEnter(Collider theCollision) {
    if (theCollision.gameObject.name == "Player") {
      Application.LoadLevel("die");
    }
  }
}
