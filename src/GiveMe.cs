/*
 * When an object named Player enters this trigger, sets Walk's speed to 7, sets BlackDie's fade
 * alpha to 0.1, restarts its frame count, and then destroys itself.
 */
using UnityEngine;

public class GiveMe : MonoBehaviour {
  void OnTriggerEnter(Collider other) {
    if (other.gameObject.name == "Player") {
      Walk.myspeed = 7.0f;
      BlackDie.c.a = 0.1f;
      BlackDie.diemsek = 0.0f;
      GameObject.Destroy(gameObject);
    }
  }
}
