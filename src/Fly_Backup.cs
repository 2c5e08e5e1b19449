/*
 * Uses the same flight, altitude-band and key-turning logic as Fly, but with a count-up clock
 * shown as minutes, seconds and frames. Its zero-range ceiling sits at 330, and it has no quit
 * key, scene loads or collision handling.
 */
using System;
using UnityEngine;

public class Fly_Backup : MonoBehaviour {
  public float ms;
  public float mas;
  public float msl;
  public float masl;
  public float msh;
  public float mash;
  public float s;
  public float msek;
  public float m;
  public GUIStyle myGUIStyle;

  void Update() {
    // msek counts frames up to 60, s counts those up to 60, and each full s rolls into m, so m
    // shows minutes only at 60 frames per second.
    this.msek++;
    if (this.msek == 60.0f) {
      this.msek = 0;
      this.s++;
    }
    if (this.s == 60.0f) {
      this.msek = 0;
      this.s = 0.0f;
      this.m++;
    }
    // Below 40, msl/masl apply. Between 40 and 180, the current range is saved into both pairs.
    // Above 180, msh/mash are restored each frame.
    if (this.transform.position.y < 40.0f) {
      this.ms = this.msl;
      this.mas = this.masl;
    }

    if (this.transform.position.y > 40.0f) {
      this.msl = this.ms;
      this.masl = this.mas;
    }

    if (this.transform.position.y < 180.0f) {
      this.msh = this.ms;
      this.mash = this.mas;
    }

    if (this.transform.position.y > 180.0f) {
      this.ms = this.msh;
      this.mas = this.mash;
    }

    // Strictly above 330 the range is zero; at or below it the next step restores msh/mash, which
    // below 40 already equal msl/masl.
    if (this.transform.position.y >= 330.0f) {
      this.ms = 0.0f;
      this.mas = 0.0f;
    }

    if (this.transform.position.y <= 330.0f) {
      this.ms = this.msh;
      this.mas = this.mash;
    }
    // The x value is drawn fresh each frame and applied per frame, so the speed follows the frame
    // rate.
    this.transform.Translate(UnityEngine.Random.Range(this.ms, this.mas), 0.0f, 0.0f * Time.deltaTime);

    // Each target starts as the current rotation, so it is built afresh every frame.
    Quaternion aTarget = transform.rotation;
    Quaternion dTarget = transform.rotation;
    Quaternion wTarget = transform.rotation;
    Quaternion sTarget = transform.rotation;
    Quaternion qTarget = transform.rotation;
    Quaternion eTarget = transform.rotation;

    // a and d yaw by +10 and -10 degrees, s and w roll by +5 and -5, and q and e pitch by +10 and
    // -10, all in local space.
    aTarget *= Quaternion.Euler(0, 10, 0);
    dTarget *= Quaternion.Euler(0, -10, 0);
    sTarget *= Quaternion.Euler(0, 0, 5);
    wTarget *= Quaternion.Euler(0, 0, -5);
    qTarget *= Quaternion.Euler(10, 0, 0);
    eTarget *= Quaternion.Euler(-10, 0, 0);
    if (Input.GetKey("d")) {
      transform.rotation = Quaternion.Slerp(transform.rotation, dTarget, 1 * Time.deltaTime);
    }

    if (Input.GetKey("a")) {
      transform.rotation = Quaternion.Slerp(transform.rotation, aTarget, 1 * Time.deltaTime);
    }

    if (Input.GetKey("s")) {
      transform.rotation = Quaternion.Slerp(transform.rotation, sTarget, 1 * Time.deltaTime);
    }

    if (Input.GetKey("w")) {
      transform.rotation = Quaternion.Slerp(transform.rotation, wTarget, 1 * Time.deltaTime);
    }

    if (Input.GetKey("q")) {
      transform.rotation = Quaternion.Slerp(transform.rotation, qTarget, 1 * Time.deltaTime);
    }

    if (Input.GetKey("e")) {
      transform.rotation = Quaternion.Slerp(transform.rotation, eTarget, 1 * Time.deltaTime);
    }
  }
  /// <summary>
  /// Minutes, seconds and frames are drawn as three labels at x 10, 105 and 140, read left to
  /// right.
  /// </summary>
  void OnGUI() {
    GUI.Label(new Rect(140, 10, 200, 20), "." + this.msek, myGUIStyle);
    GUI.Label(new Rect(105, 10, 200, 20), "." + this.s, myGUIStyle);
    GUI.Label(new Rect(10, 10, 200, 20), "Time:" + m, myGUIStyle);
  }
}
