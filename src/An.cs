/*
 * Each frame turns this object toward target and moves it forward at a random whole speed from 1
 * to 12 units per second. While the player is inside its trigger, it draws a full-screen texture
 * and counts frames toward loading the "die" scene.
 */
using System;
using UnityEngine;

public class An : MonoBehaviour {
  public static bool anomt;
  public float msek;
  public float s;
  public Texture anom;
  public Transform target;

  void OnTriggerEnter(Collider other) {
    if (other.gameObject.name == "Player") {
      An.anomt = true;
    }
  }

  void OnTriggerExit(Collider other) {
    if (other.gameObject.name == "Player") {
      this.msek = 0.0f;
      this.s = 0.0f;
      An.anomt = false;
    }
  }

  void Update() {
    int speed = UnityEngine.Random.Range(1, 13);
    this.transform.LookAt(this.target);
    this.transform.Translate(Vector3.forward * speed * Time.deltaTime);
    // Sixty frames make one counted second, so "die" loads after 180 frames inside; leaving the
    // trigger resets both counters.
    if (An.anomt == true) {
      this.msek++;
      if (this.msek == 60.0f) {
        this.msek = 0.0f;
        this.s++;
      }
      if (this.s == 3.0f) {
        Application.LoadLevel("die");
      }
    }
  }

  void OnGUI() {
    if (An.anomt == true) {
      GUI.DrawTexture(new Rect(Screen.width / 1280 - this.anom.width / 854, Screen.height / 1280 - this.anom.height / 854, 1280, 854), anom);
    }
  }
}
