/*
 * Flies the player and runs a survival countdown that loads "survive" when it ends. Each frame it
 * moves along local x by a random amount whose range depends on an altitude band, and it turns
 * toward fixed rotation offsets for held keys. Touching Terrain or Lava loads "die", and escape
 * quits the application.
 */
using UnityEngine;

public class Fly : MonoBehaviour {
  public float ms;
  public float mas;
  public float msl;
  public float masl;
  public float msh;
  public float mash;
  public float s = 60f;
  public float msek;
  public GUIStyle myGUIStyle;

  void Update() {
    if (Input.GetKey("escape")) {
      Application.Quit();
    }
    // This counts frames, not time: s drops by one every 60 frames, so 60 means 60 seconds only at
    // 60 frames per second.
    this.msek++;
    if (this.msek == 60.0f) {
      this.msek = 0.0f;
      this.s--;
    }
    if (this.s == 0.0f) {
      Application.LoadLevel("survive");
    }
    // Below 40, the saved low range msl/masl applies. Between 40 and 180, the current range is
    // copied into both saved pairs. Above 180, the range reverts each frame to msh/mash.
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

    // Strictly above 235 the range is zero; at or below 235 the next step sets it to msh/mash,
    // which below 40 already hold msl/masl.
    if (this.transform.position.y >= 235.0f) {
      this.ms = 0.0f;
      this.mas = 0.0f;
    }

    if (this.transform.position.y <= 235.0f) {
      this.ms = this.msh;
      this.mas = this.mash;
    }
    // The drawn x value is a distance per frame, so flight speed grows with the frame rate.
    this.transform.Translate(UnityEngine.Random.Range(this.ms, this.mas), 0.0f, 0.0f * Time.deltaTime);

    // Each target starts as the current rotation, so it is built afresh every frame.
    Quaternion aTarget = transform.rotation;
    Quaternion dTarget = transform.rotation;
    Quaternion wTarget = transform.rotation;
    Quaternion sTarget = transform.rotation;
    Quaternion qTarget = transform.rotation;
    Quaternion eTarget = transform.rotation;

    // Each target is the current rotation plus a local step: a yaws +10 degrees and d yaws -10, s
    // rolls +5 and w rolls -5, q pitches +10 and e pitches -10.
    aTarget *= Quaternion.Euler(0, 10, 0);
    dTarget *= Quaternion.Euler(0, -10, 0);
    sTarget *= Quaternion.Euler(0, 0, 5);
    wTarget *= Quaternion.Euler(0, 0, -5);
    qTarget *= Quaternion.Euler(10, 0, 0);
    eTarget *= Quaternion.Euler(-10, 0, 0);
    // Slerp with t = deltaTime covers that fraction of the step per frame; at 60 frames per second
    // a 10-degree step turns about 0.17 degrees.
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
  void OnGUI() {
    GUI.Label(new Rect(10, 10, 200, 20), "Выжить:" + s, myGUIStyle);
  }
  void OnCollisionEnter(Collision col) {
    if (col.gameObject.name == "Terrain") {
      Application.LoadLevel("die");
    }
    if (col.gameObject.name == "Lava") {
      Application.LoadLevel("die");
    }
  }
}
