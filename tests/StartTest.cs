/*
 * Checks the menu and the launchers. The menu test clicks each of nine rows and expects the
 * matching entry of Levels, which the launcher test reuses as each launcher's expected map.
 * Launcher tests run in a new temporary folder made the working directory, create only the files
 * they test, and in Dispose, which xUnit calls after each test, restore the old directory and
 * delete the folder.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTest : SceneTest {
  public static readonly string[] Levels = { "1", "Map2", "Map3", "Map4", "Map5", "Map6", "Map7", "Map8", "Map9" };

  [Fact]
  public void AClickInARowLoadsItsMap() {
    Add<Menu>();
    Host.Frame();
    Assert.Equal(9, Host.Drawn.Count(d => d.call == "Button"));
    Assert.Equal("Alpha", Host.Drawn.Single(d => d.call == "TextArea").text);
    for (int k = 0; k < 9; k++) {
      // y = 115 + 20k + 19.5 lies half a unit above the bottom of row k, so row k must reach that
      // far and row k + 1 must not.
      Host.Click = new Vector2(26, 115 + 20 * k + 19.5f);
      Host.Frame();
      Assert.Equal(Levels[k], Host.Level);
    }
  }

  [Fact]
  public void AClickOnNoButtonLoadsNothing() {
    Add<Menu>();
    // (30, 110) lies above y 115, and (30, 300) below the ninth row's end at 115 + 9 × 20 = 295.
    foreach (Vector2 click in new[] { new Vector2(30, 300), new Vector2(230, 125), new Vector2(30, 110) }) {
      Host.Click = click;
      Host.Frame();
    }
    Assert.Null(Host.Level);
  }
}

public class LauncherTest : SceneTest, IDisposable {
  static readonly string[] Files = { "lava.txt", "bombardir.txt", "anomalles.txt", "ufo.txt", "meteorain.txt", "water.txt", "ice.txt", "totems.txt", "bugs.txt" };
  readonly string before = Directory.GetCurrentDirectory();
  readonly string folder = Directory.CreateTempSubdirectory().FullName;

  public LauncherTest() {
    Directory.SetCurrentDirectory(folder);
  }

  public void Dispose() {
    Directory.SetCurrentDirectory(before);
    Directory.Delete(folder, true);
  }

  static void Launchers(params string[] fileNames) {
    var launcher = new GameObject("Launcher");
    launcher.AddComponent<LauncherMap1>().fileName = fileNames[0];
    launcher.AddComponent<LauncherMap2>().fileName = fileNames[1];
    launcher.AddComponent<LauncherMap3>().fileName = fileNames[2];
    launcher.AddComponent<LauncherMap4>().fileName = fileNames[3];
    launcher.AddComponent<LauncherMap5>().fileName = fileNames[4];
    launcher.AddComponent<LauncherMap6>().fileName = fileNames[5];
    launcher.AddComponent<LauncherMap7>().fileName = fileNames[6];
    launcher.AddComponent<LauncherMap8>().fileName = fileNames[7];
    launcher.AddComponent<LauncherMap9>().fileName = fileNames[8];
  }

  [Fact]
  public void TheLauncherWhoseOwnFileExistsLoadsItsMap() {
    for (int k = 0; k < 9; k++) {
      Host.Reset();
      File.WriteAllText(Files[k], "");
      Launchers(Files);
      Host.Frame();
      Assert.Equal(MenuTest.Levels[k], Host.Level);
      // FileShare.None fails while any handle to the file is still open, so a launcher that kept
      // its file open fails the test here.
      new FileStream(Files[k], FileMode.Open, FileAccess.Write, FileShare.None).Dispose();
      File.Delete(Files[k]);
    }
  }

  [Fact]
  public void AnotherExistingFileLoadsNothing() {
    File.WriteAllText("lava.txt", "");
    Launchers("none.txt", "lava.txt", "lava.txt", "lava.txt", "lava.txt", "lava.txt", "lava.txt", "lava.txt", "lava.txt");
    Run(2);
    Assert.Null(Host.Level);
  }
}
