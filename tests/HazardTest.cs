/*
 * Checks the game's hazards by building each scene by hand, stepping Host.Frame and sending
 * collision and trigger messages straight to the scripts, then reading Host.Level, Host.Drawn and
 * transforms. Prefab objects never join Host.Objects, so Named finds only the copies that spawners
 * make. A copy made during a frame joins Host.Objects at once but first runs in the next frame,
 * because Frame lists its behaviours at the frame's start. Several frame counts below include that
 * one-frame delay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HazardTest : SceneTest {
  /// <summary>
  /// One overlay texture is shared by the tests that need one; its size matches the 1280 by 854
  /// screen.
  /// </summary>
  static readonly Texture Overlay = new Texture(1280, 854);

  [Fact]
  public void LavaRisesAndKillsOnTouch() {
    var lava = Add<Lava>("Lava");
    lava.ll = 1;
    lava.lm = 2;
    // Ten frames are 1/6 s of time and hold 8 whole FixedUpdate steps (10/60 / 0.02 = 8.3); the
    // check only bounds y between 10 and 20.
    Run(10);
    Assert.InRange(lava.transform.position.y, 10, 20);
    var player = new GameObject("Player");
    player.AddComponent<DieMap1>();
    // SendMessage runs at once, with no frame and no Start. A collision with an object named
    // Terrain must leave Level null, while one with the lava's own object sets it to die.
    player.SendMessage("OnCollisionEnter", new Collision(new GameObject("Terrain")));
    Assert.Null(Host.Level);
    player.SendMessage("OnCollisionEnter", new Collision(lava.gameObject));
    Assert.Equal("die", Host.Level);
    // Level is cleared so that the next "die" can only come from the trap, not from the earlier
    // collision.
    Host.Level = null;
    var trap = Add<DieType1>();
    // Touch makes a live object with a Collider under the given name; only the one named Player
    // must set Level.
    trap.gameObject.SendMessage("OnTriggerEnter", Touch("Rock"));
    Assert.Null(Host.Level);
    trap.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
    Assert.Equal("die", Host.Level);
  }

  [Fact]
  public void RocketsSpawnClimbHomeAndExplodeOnTerrain() {
    new GameObject("Player", "Target");
    // Instantiate copies each component with MemberwiseClone, so RotationSpeed and the Explosion
    // reference carry into every copy; the prefab itself never runs.
    var rocket = new GameObject("Rocket", prefab: true);
    rocket.AddComponent<Rocket>().RotationSpeed = 60;
    rocket.AddComponent<Explosions>().Explosion = new GameObject("Explosion", prefab: true).transform;
    Add<SpawnRocket>().Rocket = rocket;
    // Nothing exists after 119 frames; the 120th frame's Update makes exactly one copy.
    Run(119);
    Assert.Empty(Named("Rocket"));
    Run(1);
    Transform copy = Named("Rocket").Single().transform;
    Assert.InRange(copy.position.x, 600, 999);
    Assert.Equal(100, copy.position.y);
    Assert.InRange(copy.position.z, 601, 1000);
    // The copy starts facing straight up: its rotation turns forward into world up.
    Near(Vector3.up, copy.rotation * Vector3.forward);
    Run(1);
    // The copy runs for the first time in this frame, because it was made mid-frame in the
    // previous one; one 1/60 s step lifts it by 100/60 = 1.667, compared to three decimals.
    Assert.Equal(100 + 100f / 60, copy.position.y, 3);
    Run(5);
    // After six climbing frames y is 100 + 6 × 100/60 = 110; climbed is where one more climb puts
    // it, 111.67, past the 110 that is checked.
    Vector3 climbed = copy.position + new Vector3(0, 100f / 60, 0);
    Assert.True(climbed.y > 110);
    Host.Frame();
    // The expected point is climbed moved 50 units straight toward the origin, where the Target
    // object sits; Near allows 0.01.
    Near(climbed - climbed.normalized * 50, copy.position);
    copy.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock")));
    Assert.Empty(Named("Explosion"));
    copy.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Terrain")));
    Near(copy.position, Named("Explosion").Single().transform.position);
    Host.Frame();
    // Destroy only marks the object, and Frame removes marked objects at its end, so one frame is
    // needed before the rocket leaves Host.Objects.
    Assert.DoesNotContain(copy.gameObject, Host.Objects);
  }

  [Fact]
  public void MeteorsSpawnEvery180FramesFallAndKillThePlayer() {
    var spawner = Add<SpawnMeteors>();
    GameObject[] meteors = new[] { 1, 2, 3 }.Select(k => new GameObject("Meteor" + k, prefab: true)).ToArray();
    foreach (GameObject meteor in meteors) {
      meteor.AddComponent<Meteor>();
    }
    (spawner.Meteor1, spawner.Meteor2, spawner.Meteor3) = (meteors[0], meteors[1], meteors[2]);
    Run(179);
    // The three prefabs are not live, so the spawner's object stays the only one until the 180th
    // frame.
    Assert.Single(Host.Objects);
    Run(1);
    // Each copy keeps its prefab's name, so StartsWith matches whichever of the three was copied.
    Transform copy = Host.Objects.Single(o => o.name.StartsWith("Meteor")).transform;
    Assert.InRange(copy.position.x, 51, 250);
    Assert.Equal(100, copy.position.y);
    Assert.InRange(copy.position.z, 50, 249);
    Vector3 from = copy.position;
    Run(60);
    // Sixty frames are one second at 1/60 s; the copy must have moved 15 along its own down axis,
    // wherever its rotation points that.
    Near(copy.rotation * new Vector3(0, -15, 0), copy.position - from);
    copy.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock")));
    Assert.Null(Host.Level);
    copy.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Player")));
    Assert.Equal("die", Host.Level);
  }

  [Fact]
  public void TheAnomalyKillsAfter180FramesInOneStay() {
    // The field is reached through the class, so it is static; Host.Reset leaves it as an earlier
    // test left it, and the test clears it first.
    An.anomt = false;
    var player = new GameObject("Player");
    player.transform.position = new Vector3(0, 0, 100);
    var an = Add<An>("An");
    an.target = player.transform;
    an.anom = Overlay;
    Host.Frame();
    Assert.InRange(an.transform.position.z, 1f / 60 - 1e-4f, 12f / 60 + 1e-4f);
    an.gameObject.SendMessage("OnTriggerEnter", Touch("Rock"));
    Host.Frame();
    // Drawn is cleared before each OnGUI pass, so an empty list means nothing was drawn in the
    // frame after the Rock touch.
    Assert.Empty(Host.Drawn);
    an.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
    Run(179);
    // After 179 frames the overlay is the single drawing of the frame.
    Assert.Same(Overlay, Host.Drawn.Single().texture);
    an.gameObject.SendMessage("OnTriggerExit", Touch("Player"));
    // Exit and re-entry come with no frame between them; the test then expects Level to stay null
    // for 179 frames and to turn to die on the 180th.
    an.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
    Run(179);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("die", Host.Level);
  }

  [Fact]
  public void TheUfoHoversAndItsBeamLiftsAndSlowsThePlayer() {
    var player = new GameObject("Player");
    player.transform.position = new Vector3(0, 8, 100);
    var ufo = Add<UFO>("UFO");
    ufo.target = player.transform;
    ufo.transform.position = new Vector3(0, 50, 0);
    Host.Frame();
    // One frame takes the UFO from height 50 to the player's height 8. Its z must grow by between
    // 3/60 and 14/60 toward the player at z 100, with 1e-4 of slack.
    Assert.Equal(8, ufo.transform.position.y);
    Assert.InRange(ufo.transform.position.z, 3f / 60 - 1e-4f, 14f / 60 + 1e-4f);
    // Reset empties the scene but keeps static fields, so UFO_Light.ufol is cleared by hand next.
    Host.Reset();
    UFO_Light.ufol = false;
    player = new GameObject("Player");
    player.transform.position = new Vector3(0, -20, 0);
    var beam = Add<UFO_Light>("Beam");
    beam.target = player.transform;
    beam.ss = 2;
    beam.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
    Run(359);
    Assert.Equal(2, Walk.myspeed);
    // The 359 frames are 5.983 s, which holds 299 whole 0.02 s steps; the player must have risen 2
    // × 0.02 per step, to -20 + 11.96 = -8.04, checked to two decimals.
    Assert.Equal(-20 + 2 * 0.02f * 299, player.transform.position.y, 2);
    beam.gameObject.SendMessage("OnTriggerExit", Touch("Player"));
    // Walk.myspeed is static, so the exit is seen there with no Walk in the scene.
    Assert.Equal(7, Walk.myspeed);
    beam.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
    // After re-entering, 359 frames must again leave Level null and the 360th set it to die.
    Run(359);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("die", Host.Level);
  }

  [Fact]
  public void TheBeamKillsAtHeight4Point5() {
    UFO_Light.ufol = false;
    var player = new GameObject("Player");
    var beam = Add<UFO_Light>("Beam");
    beam.target = player.transform;
    player.transform.position = new Vector3(0, 4.4f, 0);
    // At height 4.4 ten frames leave Level null; at exactly 4.5 two frames must set die.
    Run(10);
    Assert.Null(Host.Level);
    player.transform.position = new Vector3(0, 4.5f, 0);
    Run(2);
    Assert.Equal("die", Host.Level);
  }

  [Fact]
  public void ThirstDarkensToDeathAndWaterRestartsIt() {
    var thirst = Add<BlackDie>();
    thirst.die = Overlay;
    var water = new GameObject("Water", prefab: true);
    water.AddComponent<GiveMe>();
    Add<SpawnWaterWood>().Water = water;
    Host.Frame();
    // The first frame draws the overlay with GUI.color alpha 0.0007, compared to five decimals.
    Assert.Equal(0.0007f, Host.Drawn.Single().alpha, 5);
    Run(649);
    // After 1 + 649 = 650 frames exactly one Water copy exists.
    GameObject copy = Named("Water").Single();
    Assert.InRange(copy.transform.position.x, 10, 79);
    Assert.Equal(30, copy.transform.position.y);
    Assert.InRange(copy.transform.position.z, 11, 80);
    copy.SendMessage("OnTriggerEnter", Touch("Rock"));
    // 650 + 849 = 1499 frames leave Level null, and frame 1500 sets die, the same count the fresh
    // scene at the end needs; the Rock touch therefore changed nothing.
    Run(849);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("die", Host.Level);
    Host.Level = null;
    copy.SendMessage("OnTriggerEnter", Touch("Player"));
    Assert.Equal(7, Walk.myspeed);
    Host.Frame();
    // The touched copy is marked, so it leaves Host.Objects at the end of this frame; the alpha
    // drawn in that same frame is 0.1007.
    Assert.DoesNotContain(copy, Host.Objects);
    Assert.Equal(0.1007f, Host.Drawn.Single().alpha, 5);
    // 1 + 1498 = 1499 frames after the water touch leave Level null, and the 1500th sets die.
    Run(1498);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("die", Host.Level);
    Host.Reset();
    Add<BlackDie>().die = Overlay;
    Run(1499);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("die", Host.Level);
  }

  [Fact]
  public void SharksSpawnOnAMatchSwimUpAndGoAfter180Frames() {
    var prefab = new GameObject("Shark", prefab: true);
    prefab.AddComponent<Shark>().speed = 6;
    var spawner = Add<SpawnSharks>("Spawner");
    spawner.Shark = prefab;
    spawner.RX = 10;
    spawner.RZ = 20;
    spawner.RY = 30;
    spawner.transform.position = new Vector3(1, 2, 3);
    // The spawn moment is random, so frames run until a copy appears, at most 20000 of them.
    for (int frame = 0; frame < 20000 && !Named("Shark").Any(); frame++) {
      Host.Frame();
    }
    // The spawner is only marked; it leaves Host.Objects at the end of the next frame.
    Object.Destroy(spawner.gameObject);
    Transform shark = Named("Shark").First().transform;
    Near(new Vector3(1, 2, 3), shark.position);
    // Assert.Equal compares all four fields exactly; the expected angles are RX, RZ, RY, in that
    // order as set above.
    Assert.Equal(Quaternion.Euler(10, 20, 30), shark.rotation);
    Run(60);
    // Sixty frames, one second: the shark must have moved 6 along its own up axis.
    Near(new Vector3(1, 2, 3) + shark.up * 6, shark.position);
    Run(119);
    Assert.Contains(shark.gameObject, Host.Objects);
    Run(1);
    // It survives 60 + 119 = 179 frames and is gone after the 180th.
    Assert.DoesNotContain(shark.gameObject, Host.Objects);
  }

  [Fact]
  public void ABugCrawlsToThePlayerHurtsAndDiesIntoBlood() {
    new GameObject("Player", "Target");
    var blood = new GameObject("BugBlood", prefab: true);
    blood.AddComponent<BugBlood>();
    var bug = new GameObject("Bug", prefab: true);
    bug.AddComponent<Bug>().RSpeed = 6;
    bug.AddComponent<BugDamage>().die = Overlay;
    bug.AddComponent<BugDie>().diebug = blood.transform;
    var spawner = Add<SpawnBugs>();
    spawner.bug = bug;
    spawner.transform.position = new Vector3(0, 0, 3);
    for (int frame = 0; frame < 20000 && !Named("Bug").Any(); frame++) {
      Host.Frame();
    }
    Object.Destroy(spawner.gameObject);
    // Forty frames take the bug from z 3 to the Target at the origin. By then it is gone, and one
    // BugBlood copy lies within 0.1 of the origin.
    Run(40);
    Assert.Empty(Named("Bug"));
    Transform remains = Named("BugBlood").First().transform;
    Assert.True(remains.position.magnitude < 0.1f);
    Assert.Equal(Quaternion.Euler(0, 0, 0), remains.rotation);
    // The alpha reached while the bug was close is read once and must not change over the next 179
    // frames.
    float alpha = BugDamage.c.a;
    Assert.InRange(alpha, 0.05f, 0.5f);
    Run(179);
    Assert.Equal(alpha, BugDamage.c.a);
    Assert.Null(Host.Level);
    Run(1);
    // The blood copy is gone 40 + 179 + 1 = 220 frames after the loop ends.
    Assert.DoesNotContain(remains.gameObject, Host.Objects);
  }

  [Fact]
  public void BugDamageRisesOnlyWithin0Point8AndKillsPast1() {
    new GameObject("Player", "Target");
    var far = Add<BugDamage>("Bug");
    far.die = Overlay;
    far.transform.position = new Vector3(0, 0, 0.9f);
    Run(10);
    // At z 0.9, outside 0.8, ten frames leave the alpha at 0.
    Assert.Equal(0, BugDamage.c.a);
    far.transform.position = new Vector3(0, 0, 0.5f);
    Run(50);
    // Fifty frames at z 0.5 give alpha 0.5, so the checks fit a rise of 0.01 a frame: 99 frames
    // give 0.99 and Level stays null, while 101 give 1.01 and Level is die.
    Assert.Equal(0.5f, Host.Drawn.Single().alpha, 3);
    Run(49);
    Assert.Null(Host.Level);
    Run(2);
    Assert.Equal("die", Host.Level);
  }
}
