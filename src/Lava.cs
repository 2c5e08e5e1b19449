/*
 * Each frame moves this object along local y by a random per-frame amount between ll and lm.
 */
using System;
using UnityEngine;

public class Lava : MonoBehaviour {
  public float ll;
  public float lm;

  void Update() {
    this.transform.Translate(0.0f, UnityEngine.Random.Range(this.ll, this.lm), 0.0f * Time.deltaTime);
  }
}
