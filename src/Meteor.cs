/*
 * Moves down its local y axis at 15 units per second and loads "die" on colliding with an object
 * named Player.
 */
using UnityEngine;

public class Meteor : MonoBehaviour {
  public Transform Explosion;

  void Update() {
    this.transform.Translate(Vector3.up * -15 * Time.deltaTime);
  }

  void OnCollisionEnter(Collision other) {
    if (other.gameObject.name == "Player") {
      Application.LoadLevel("die");
    }
  }
}
