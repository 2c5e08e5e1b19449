/*
 * Moves along its local up axis at speed units per second and destroys itself after 180 frames.
 */
using UnityEngine;

public class Shark : MonoBehaviour {
  public float speed;
  public float msek;

  void Update() {
    this.msek++;
    if (this.msek == 180.0f) {
      GameObject.Destroy(gameObject);
    }
    this.transform.position += this.transform.up * speed * Time.deltaTime;
  }
}
