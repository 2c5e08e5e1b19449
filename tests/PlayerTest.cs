/*
 * Checks the player's scripts: countdown labels that load survive, the flying and walking movers,
 * animations, quitting and the adrenaline bar. Each test builds a scene, holds keys in Host.Keys
 * across frames, then reads positions, Host.Drawn and Host.Level. Frames are 1/60 s long, so 60
 * frames make a second and 3600 make a minute.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTest : SceneTest {
  [Fact]
  public void EachCountdownLoadsSurviveAtFrame3600() {
    Countdown<Map1>();
    Countdown<Map2>();
    Countdown<MapsTime>();
  }

  /// <summary>
  /// Reset comes first because one test runs three scenes in turn. 1 + 59 = 60 frames show 59, 60 +
  /// 3539 = 3599 frames leave Level null, and frame 3600, one minute, loads survive.
  /// </summary>
  static void Countdown<T>() where T : MonoBehaviour, new() {
    Host.Reset();
    Add<T>();
    Host.Frame();
    Assert.Equal(new Drawing("Label", new Rect(10, 10, 200, 20), "Выжить:60", null, 1), Host.Drawn.Single());
    Run(59);
    Assert.Equal("Выжить:59", Host.Drawn.Single().text);
    Run(3599 - 60);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("survive", Host.Level);
  }

  [Fact]
  public void FlyStepsAlongItsXBelow40AndNotAbove235() {
    var fly = Add<Fly>();
    // With both fields at 2, three frames move the fly to x = 6, 2 a frame with no deltaTime
    // scaling; at height 300 the same three frames leave it where it is.
    fly.msl = fly.masl = 2;
    Run(3);
    Near(new Vector3(6, 0, 0), fly.transform.position);
    fly.transform.position = new Vector3(0, 300, 0);
    Run(3);
    Near(new Vector3(0, 300, 0), fly.transform.position);
  }

  [Fact]
  public void FlyTurnsWithKeysCountsDownAndDiesOnTerrainOrLava() {
    var fly = Add<Fly>();
    Host.Keys.Add("a");
    Host.Frame();
    // A positive y component means a turn about world up one way; "d" must give a negative one,
    // the other way.
    Assert.True(fly.transform.rotation.y > 0);
    Assert.Equal("Выжить:60", Host.Drawn.Single().text);
    // The rotation is reset between keys so that each check starts from identity.
    fly.transform.rotation = Quaternion.identity;
    Host.Keys.Clear();
    Host.Keys.Add("d");
    Host.Frame();
    Assert.True(fly.transform.rotation.y < 0);
    Host.Keys.Clear();
    // 1 + 1 + 3597 = 3599 frames leave Level null; the 3600th loads survive.
    Run(3597);
    Assert.Null(Host.Level);
    Run(1);
    Assert.Equal("survive", Host.Level);
    Host.Level = null;
    fly.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock")));
    Assert.Null(Host.Level);
    foreach (string ground in new[] { "Terrain", "Lava" }) {
      Host.Level = null;
      fly.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject(ground)));
      Assert.Equal("die", Host.Level);
    }
    Assert.False(Host.Quit);
    Host.Keys.Add("escape");
    Host.Frame();
    Assert.True(Host.Quit);
  }

  [Fact]
  public void FlyBackupCountsTimeUpAndStepsAlongItsX() {
    var fly = Add<Fly_Backup>();
    fly.msl = fly.masl = 2;
    // After 61 frames, x = 61 × 2 = 122.
    Run(61);
    Assert.Equal(new[] { ".1", ".1", "Time:0" }, Texts());
    Near(new Vector3(122, 0, 0), fly.transform.position);
    // This makes 3600 frames in all.
    Run(3600 - 61);
    Assert.Equal(new[] { ".0", ".0", "Time:1" }, Texts());
    Assert.Null(Host.Level);
  }

  [Fact]
  public void WalkMovesWithHeldKeysAtMyspeed() {
    var walk = Add<Walk>("Player");
    // The first frame runs Start, after which myspeed is 5 and the cursor is locked.
    Host.Frame();
    Assert.Equal(5, Walk.myspeed);
    Assert.True(Screen.lockCursor);
    var moves = new[] { ("w", new Vector3(0, 0, 5)), ("s", new Vector3(0, 0, -5)), ("a", new Vector3(-5, 0, 0)), ("d", new Vector3(5, 0, 0)), ("space", new Vector3(0, 4, 0)) };
    // Each key is held for 60 frames, one second, and the move is measured from where the previous
    // key left the player: 5 along the key's axis, or 4 up for space.
    foreach ((string key, Vector3 move) in moves) {
      Vector3 from = walk.transform.position;
      Host.Keys.Add(key);
      Run(60);
      Host.Keys.Clear();
      Near(move, walk.transform.position - from);
    }
    Assert.False(Host.Quit);
    Host.Keys.Add("escape");
    Host.Frame();
    Assert.True(Host.Quit);
  }

  [Fact]
  public void CharacterRunsJumpsAndIdlesOnRelease() {
    var player = new GameObject("Player");
    var animation = player.AddComponent<Animation>();
    player.AddComponent<Character>();
    foreach ((string key, string clip) in new[] { ("w", "Run"), ("a", "Run"), ("s", "Run"), ("d", "Run"), ("space", "Jump") }) {
      // Clearing Keys before the next frame makes that frame see a release: keysBefore still holds
      // the key, so GetKeyUp is true there and in no later frame.
      Host.Keys.Add(key);
      Host.Frame();
      Assert.Equal(clip, animation.playing);
      Host.Keys.Clear();
      Host.Frame();
      Assert.Equal("Idle", animation.playing);
    }
  }

  [Fact]
  public void EscapeQuitsAnotherKeyDoesNot() {
    Add<Exit>();
    // escape is added while q is still held.
    Host.Keys.Add("q");
    Host.Frame();
    Assert.False(Host.Quit);
    Host.Keys.Add("escape");
    Host.Frame();
    Assert.True(Host.Quit);
  }

  [Fact]
  public void AFullAdrenalineBarWithXSpeedsThePlayerTo35() {
    var a1 = new GameObject("A1", "A1", prefab: true);
    Add<SpawnA>().A1 = a1;
    var player = new GameObject("Player");
    var adrenaline = player.AddComponent<Adr2>();
    adrenaline.adr = adrenaline.adrback = new Texture(180, 35);
    player.AddComponent<Walk>();
    // After three frames there are ten A1 copies, each at height 10, with x and z from 100 up to
    // but not including 900.
    Run(3);
    Transform[] copies = Host.Objects.Where(o => o.name == "A1" && o.tag == "A1").Select(o => o.transform).ToArray();
    Assert.Equal(10, copies.Length);
    Assert.All(copies, c => Assert.True(c.position.x >= 100 && c.position.x < 900 && c.position.y == 10 && c.position.z >= 100 && c.position.z < 900));
    // Drawn[1] is the second drawing of the last frame; its width goes from 0 to 175 after 235
    // frames with the player placed on the first copy.
    Assert.Equal(new Rect(29, 795, 0, 25), Host.Drawn[1].rect);
    player.transform.position = copies[0].position;
    Run(235);
    Assert.Equal(new Rect(29, 795, 175, 25), Host.Drawn[1].rect);
    Assert.Equal(5, Walk.myspeed);
    // Holding x with the bar at 175 raises Walk.myspeed to 35; 60 frames of w then move the player
    // 35 forward.
    Host.Keys.Add("x");
    Host.Frame();
    Assert.Equal(35, Walk.myspeed);
    Vector3 from = player.transform.position;
    Host.Keys.Add("w");
    Run(60);
    Near(new Vector3(0, 0, 35), player.transform.position - from);
  }

  [Fact]
  public void EnteringA1SetsAdrpAndLeavingAddsFifteen() {
    // A static field: cleared by hand, since Host.Reset leaves it.
    Adr.adrp = false;
    var bar = Add<Adr>("Player");
    bar.adr = bar.adrback = new Texture(180, 35);
    bar.gameObject.SendMessage("OnTriggerEnter", Touch("Rock"));
    Assert.False(Adr.adrp);
    bar.gameObject.SendMessage("OnTriggerEnter", Touch("A1"));
    Assert.True(Adr.adrp);
    bar.gameObject.SendMessage("OnTriggerExit", Touch("A1"));
    Assert.False(Adr.adrp);
    Host.Frame();
    // One entry and exit followed by one frame make the second drawing 15 wide.
    Assert.Equal(15, Host.Drawn[1].rect.width);
  }
}
