// The start: the Unity host's part for the game's first screen. It shows the main menu for a frame
// and prints its buttons; given a row (1-9), it clicks that button in the next frame.
using System;
using UnityEngine;

new GameObject("Menu").AddComponent<Menu>();
Host.Frame();
foreach (Drawing d in Host.Drawn) {
  if (d.call == "Button") {
    Console.WriteLine(d.text);
  }
}
if (args.Length > 0) {
  // The menu's scroll view starts at (25, 115); its buttons are 20 high.
  Host.Click = new Vector2(35, 105 + 20 * int.Parse(args[0]));
  Host.Frame();
  Console.WriteLine("Level loaded: " + Host.Level);
}
