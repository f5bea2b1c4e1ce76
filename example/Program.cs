// The start: a host program that plays Unity's part for the game's scripts. It lists the scenes as
// a build would, loads SceneMenu, then plays a short session frame by frame, printing what the game
// does: sounds, sprites, clips, stars and scene changes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Host.Log = line => Console.WriteLine("   " + line);
Host.Scenes.Add(new KeyValuePair<string, Action>("SceneMenu", Scenes.Menu));
Host.Scenes.Add(new KeyValuePair<string, Action>("LS", Scenes.LS));
Application.LoadLevel(0);
Host.Frame();

var ls = GameObject.Find("LS");
Step("The pointer hovers over the LS item and leaves it");
ls.SendMessage("OnMouseEnter");
Host.Run(0.2f);
ls.SendMessage("OnMouseExit");
Host.Run(0.2f);
Step("A tap on LS slides the carousel to it; a drag on it does nothing");
Tap(ls, new Vector2(600, 400));
Host.Run(0.4f);
Tap(ls, new Vector2(580, 400));
Step("A still tap on LS opens the LS level");
Tap(ls, new Vector2(500, 400));

Step("Exercise 1: BlockA dragged onto its shadow, then BlockE onto the I shadow");
Build.Drag(GameObject.Find("BlockA"), GameObject.Find("blockAShadow"));
Build.Drag(GameObject.Find("BlockE"), GameObject.Find("blockIShadow"));

Step("Right arrow: exercise 2, find each figure by its sound");
Build.Arrow("Right");
for (int i = 0; i < 5; i++)
	Build.In("exercice2", Build.Heard).Click();
Host.Run(1);

Step("Right arrow: exercise 3, a wrong pick (E), then the right ones (A, O)");
Build.Arrow("Right");
foreach (string name in new[] { "E", "A", "O" })
	Build.In("exercice3", name).Click();
Host.Run(1);

Step("Right arrow: exercise 4, a stroke over every cell of the figure");
Build.Arrow("Right");
Build.Trace("13 14 15 24 25 26 27 32 33 34 43 44 45 54 55 62 64 66 73 74 75 83");
Console.WriteLine("   lines on screen: " + Vectrosity.VectorLine.lines.Count + ", " + Vectrosity.VectorLine.lines.Sum(l => l.points2.Count) + " points");
Host.Run(1);

Step("Escape: back to SceneMenu");
Input.Key(KeyCode.Escape);
Host.Frame();
Step("Escape again: the game quits");
Input.Key(KeyCode.Escape);
Host.Frame();
Console.WriteLine(Application.quit ? "The game has quit." : "The game is still running.");
return Application.quit ? 0 : 1;

static void Step(string text) { Console.WriteLine("* " + text); }

// Unity's mouse messages to a menu item: pressed at the centre, released at the given place.
static void Tap(GameObject item, Vector2 releasedAt)
{
	Input.Move(new Vector2(500, 400));
	item.SendMessage("OnMouseDown");
	Input.Move(releasedAt);
	item.SendMessage("OnMouseUp");
	Host.Frame();
}
