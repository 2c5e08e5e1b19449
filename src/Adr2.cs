using UnityEngine;

/// <summary>
/// Fills a bar while this object is within 50 units of the object tagged "A1".
/// </summary>
public class Adr2 : MonoBehaviour {
  public Transform target;
  public float myspeed;
  public float adrw;
  public Texture adr;
  public Texture adrback;
  GameObject a1;

  /// <summary>
  /// Looked up once. An "A1" tag must exist when the scene starts, or Update has no object to
  /// measure against.
  /// </summary>
  void Start() {
    this.a1 = GameObject.FindWithTag("A1");
  }

  void Update() {
    float distance = (this.transform.position - this.a1.transform.position).magnitude;
    // The bar grows by 1 per frame up to 175, so its speed depends on the frame rate.
    if (distance < 50f && this.adrw < 175.0f) {
      this.adrw++;
    }

    if (this.adrw == 175.0f && Input.GetKey("x")) {
      Walk.myspeed = 35.0f;
      if (this.adrw == 0f) {
        Walk.myspeed = 7.0f;
      }
    }
  }

  void OnGUI() {
    GUI.DrawTexture(new Rect(25, 790, 180, 35), this.adrback);
    GUI.DrawTexture(new Rect(29, 795, this.adrw, 25), this.adr);
  }
}
