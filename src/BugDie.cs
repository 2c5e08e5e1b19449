/*
 * When this object comes within 0.1 units of the object tagged Target, it spawns diebug in its
 * place, destroys itself and clears the static damage flag that BugDamage reads.
 */
using UnityEngine;

public class BugDie : MonoBehaviour {
  public Transform diebug;
  public Transform target;

  void Update() {
    Transform Target = GameObject.FindWithTag("Target").transform;
    float r = (this.transform.position - Target.transform.position).magnitude;
    if (r < 0.1) {
      Instantiate(this.diebug, this.transform.position, Quaternion.Euler(0, 0, 0));
      GameObject.Destroy(gameObject);
      BugDamage.bdamage = false;
    }
  }
}
