/*
 * On colliding with an object named Terrain, spawns Explosion at this position and rotation, then
 * destroys itself.
 */
using UnityEngine;

public class Explosions : MonoBehaviour {
  public Transform Explosion;

  void OnCollisionEnter(Collision col) {
    if (col.gameObject.name == "Terrain") {
      Instantiate(this.Explosion, this.transform.position, this.transform.rotation);
      GameObject.Destroy(gameObject);
    }
  }
}
