using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts and the stand-in keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and makes its objects as a scene would.</summary>
public abstract class SceneTest {
  protected SceneTest() {
    Host.Reset();
  }

  protected static void Run(int frames) {
    for (int i = 0; i < frames; i++) {
      Host.Frame();
    }
  }

  protected static T Add<T>(string name = "GameObject", string tag = "Untagged") where T : MonoBehaviour, new() {
    return new GameObject(name, tag).AddComponent<T>();
  }

  protected static Collider Touch(string name) {
    return new GameObject(name).AddComponent<Collider>();
  }

  protected static IEnumerable<GameObject> Named(string name) {
    return Host.Objects.Where(o => o.name == name);
  }

  protected static IEnumerable<string> Texts() {
    return Host.Drawn.Select(d => d.text);
  }

  protected static void Near(Vector3 expected, Vector3 actual) {
    Assert.True((expected - actual).magnitude < 0.01f, $"({actual.x}, {actual.y}, {actual.z})");
  }
}
