/*
 * Destroys its game object after msek has counted 180 frames.
 */
using UnityEngine;

public class BugBlood : MonoBehaviour {
  public float msek;

  void Update() {
    this.msek++;
    if (this.msek == 180.0f) {
      GameObject.Destroy(gameObject);
    }
  }
}
