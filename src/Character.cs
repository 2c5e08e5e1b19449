/*
 * Maps keys to animation clips: pressing space plays Jump, pressing w, a, s or d plays Run, and
 * releasing any of them plays Idle.
 */
using UnityEngine;

public class Character : MonoBehaviour {
  void Update() {
    if (Input.GetKeyDown("space")) {
      this.animation.Play("Jump");
    }

    if (Input.GetKeyUp("space")) {
      this.animation.Play("Idle");
    }

    if (Input.GetKeyDown("w")) {
      this.animation.Play("Run");
    }

    // Each release is checked on its own, so releasing one movement key plays Idle even while
    // another is still held.
    if (Input.GetKeyUp("w")) {
      this.animation.Play("Idle");
    }

    if (Input.GetKeyDown("d")) {
      this.animation.Play("Run");
    }

    if (Input.GetKeyUp("d")) {
      this.animation.Play("Idle");
    }

    if (Input.GetKeyDown("a")) {
      this.animation.Play("Run");
    }

    if (Input.GetKeyUp("a")) {
      this.animation.Play("Idle");
    }

    if (Input.GetKeyDown("s")) {
      this.animation.Play("Run");
    }

    if (Input.GetKeyUp("s")) {
      this.animation.Play("Idle");
    }
  }
}
