/*
 * Each frame faces the object tagged Target, looked up anew, and moves forward RSpeed units per
 * second.
 */
using UnityEngine;

public class Bug : MonoBehaviour {
  public Transform Target;
  public float RSpeed;

  void Update() {
    Transform target = GameObject.FindWithTag("Target").transform;
    this.transform.LookAt(target);
    this.transform.Translate(Vector3.forward * this.RSpeed * Time.deltaTime);
  }
}
