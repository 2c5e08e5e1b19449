/*
 * Moves forward at 100 units per second while below height 110. Above 110, it turns toward the
 * object tagged Target and flies at the static RSpeed shared by all rockets.
 */
using UnityEngine;

public class Rocket : MonoBehaviour {
  public Transform Target;
  public static float RSpeed = 3000f;
  public float RotationSpeed;
  private Quaternion lookRotation;
  private Vector3 direction;

  void Update() {
    Transform Target = GameObject.FindWithTag("Target").transform;
    if (this.transform.position.y < 110) {
      this.transform.Translate(Vector3.forward * 100 * Time.deltaTime);
    }
    // At exactly 110 neither branch runs. Slerp with t = deltaTime × RotationSpeed closes that
    // fraction of the angle to Target each frame.
    if (this.transform.position.y > 110) {
      this.direction = (Target.position - this.transform.position).normalized;
      this.lookRotation = Quaternion.LookRotation(this.direction);
      this.transform.rotation = Quaternion.Slerp(this.transform.rotation, this.lookRotation, Time.deltaTime * this.RotationSpeed);
      this.transform.Translate(Vector3.forward * Rocket.RSpeed * Time.deltaTime);
    }
  }
}
