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
Step("A tap on LS slides the carousel to it; a still tap on it dispatches it; a drag does nothing");
Tap(ls, new Vector2(600, 400));
Host.Run(0.4f);
Tap(ls, new Vector2(500, 400));
Tap(ls, new Vector2(580, 400));
Step("Its button opens the LS level");
ls.Click();
Host.Frame();

Step("Exercise 1: BlockA dragged onto its shadow, then BlockE onto the I shadow");
Build.Drag(GameObject.Find("BlockA"), GameObject.Find("blockAShadow"));
Build.Drag(GameObject.Find("BlockE"), GameObject.Find("blockIShadow"));

Step("Right arrow: exercise 2, find each figure by its sound");
Arrow("Right");
for (int i = 0; i < 5; i++)
	GameObject.Find("exercice2").transform.FindChild(Heard()).gameObject.Click();
Host.Run(1);

Step("Right arrow: exercise 3, a wrong pick (E), then the right ones (A, O)");
Arrow("Right");
foreach (string name in new[] { "E", "A", "O" })
	GameObject.Find("exercice3").transform.FindChild(name).gameObject.Click();
Host.Run(1);

Step("Right arrow: exercise 4, a stroke over every cell of the figure");
Arrow("Right");
int[,] figure = { { 1, 3 }, { 1, 4 }, { 1, 5 }, { 2, 4 }, { 2, 5 }, { 2, 6 }, { 2, 7 }, { 3, 2 }, { 3, 3 }, { 3, 4 }, { 4, 3 }, { 4, 4 },
	{ 4, 5 }, { 5, 4 }, { 5, 5 }, { 6, 2 }, { 6, 4 }, { 6, 6 }, { 7, 3 }, { 7, 4 }, { 7, 5 }, { 8, 3 } };
for (int i = 0; i < figure.GetLength(0); i++)
{
	// The centre of a cell of the 10 by 10 grid that Draw lays over the game area.
	var cell = new Vector2(Screen.width * (0.05f + 0.09f * figure[i, 1] + 0.045f), Screen.height * (0.85f - 0.065f * figure[i, 0] - 0.0325f));
	if (i == 0) Input.Press(cell); else Input.Move(cell);
	Host.Frame();
}
Input.Release(Input.mousePosition);
Host.Frame();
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

static string Heard() { return GameObject.Find("sounds").GetComponent<AudioSource>().clip.name; }

// Unity's mouse messages to a menu item: pressed at the centre, released at the given place.
static void Tap(GameObject item, Vector2 releasedAt)
{
	Input.Move(new Vector2(500, 400));
	item.SendMessage("OnMouseDown");
	Input.Move(releasedAt);
	item.SendMessage("OnMouseUp");
	Host.Frame();
}

static void Arrow(string name)
{
	GameObject.Find(name).Click();
	Host.Run(0.1f);
}
