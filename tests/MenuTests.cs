/*
 * Checks scene loading from buttons, the back key and Escape, the AutoInitScript singleton, and
 * the LevelMenu2D carousel. Scene registers a named builder in Host.Scenes, and the order of
 * registration gives the level indexes. NoInit first destroys every AutoInitScript object, so no
 * instance carries over from another test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Vectrosity;
using Xunit;

public class MenuTests
{
	static void NoInit()
	{
		foreach (AutoInitScript a in UnityEngine.Object.FindSceneObjectsOfType(typeof(AutoInitScript))) UnityEngine.Object.Destroy(a.gameObject);
	}

	static void Scene(string name, Action build) { Host.Scenes.Add(new KeyValuePair<string, Action>(name, build)); }

	[Fact]
	public void ButtonsBackKeyAndEscapeMoveBetweenScenes()
	{
		NoInit();
		Host.Scenes.Clear();
		Scene("SceneMenu", Scenes.Menu);
		Scene("About", () => Build.Obj("Menu", null, 0, 0, typeof(tk2dUIItem), typeof(LoadScene)).Set<LoadScene>(l => l.levelScene = "LS"));
		Scene("LS", () => { Scenes.LS(); Build.Obj("Home", null, 0, 0, typeof(BackToMenuScript)); });
		// Index 1 is About, the second scene registered, and its Menu button leads to LS.
		Application.LoadLevel(1);
		GameObject.Find("Menu").Click();
		Assert.Equal("LS", Application.loadedLevelName);
		Host.Frame();
		GameObject.Find("Left").Click();
		Input.Touch(new Vector2(500, 400), TouchPhase.Began);
		Host.Frame();
		var line = VectorLine.lines.Last();
		GameObject.Find("Menu").Click();
		// Going back to the menu deletes the line that was started in LS.
		Assert.DoesNotContain(line, VectorLine.lines);
		Assert.Equal("SceneMenu", Application.loadedLevelName);
		GameObject.Find("LS").Click();
		GameObject.Find("Home").SendMessage("OnMouseUp");
		// Home leaves for level 0 with indexToLoad 1, held on the object named AutoInitScript.
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, AutoInitScript.I.indexToLoad);
		Assert.Same(GameObject.Find("AutoInitScript"), AutoInitScript.I.gameObject);
		// Escape quits from the menu, but from LS it returns to SceneMenu without quitting.
		Application.quit = false;
		Input.Key(KeyCode.Escape);
		Host.Frame();
		Assert.True(Application.quit);
		Application.quit = false;
		Application.LoadLevel("LS");
		Input.Key(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(("SceneMenu", false), (Application.loadedLevelName, Application.quit));
	}

	[Fact]
	public void SingletonAdoptsOneInstanceForItsSceneAndReplacesSeveral()
	{
		NoInit();
		Play.Scene(() => Build.Obj("Init", null, 0, 0, typeof(AutoInitScript)));
		var init = GameObject.Find("Init");
		Assert.Same(init, AutoInitScript.I.gameObject);
		Assert.Equal("AutoInitScript", init.name);
		// With two copies in one scene, neither Init object survives and a single new instance is
		// made.
		Play.Scene(() => { Build.Obj("Init", null, 0, 0, typeof(AutoInitScript)); Build.Obj("Init", null, 0, 0, typeof(AutoInitScript)); });
		var fresh = AutoInitScript.I;
		Assert.Null(GameObject.Find("Init"));
		Assert.Single(UnityEngine.Object.FindSceneObjectsOfType(typeof(AutoInitScript)));
		Play.Scene(() => { });
		Assert.Same(fresh, AutoInitScript.I);
		// The new instance survives the next scene load. As with Unity objects, the bool test is
		// true while the object is not destroyed.
		Assert.True(fresh);
	}

	/// <summary>
	/// Presses at x 300 and releases drag pixels to the right, sending the mouse messages straight
	/// to the object.
	/// </summary>
	static void Tap(string name, float drag)
	{
		var go = GameObject.Find(name);
		Input.Move(new Vector2(300, 300));
		go.SendMessage("OnMouseDown");
		Input.Move(new Vector2(300 + drag, 300));
		go.SendMessage("OnMouseUp");
	}

	[Fact]
	public void CarouselStepsSlidesAndOpensOnStillTaps()
	{
		Play.Scene(Scenes.Menu, "SceneMenu");
		Scene("3", () => { });
		Scene("5", () => { });
		var menu = LevelMenu2D.I;
		Tap("1", 30);
		Tap("3", 0);
		Tap("3", 0);
		Tap("Next", 0);
		Host.Run(0.3f);
		Assert.Equal(2, menu.CurrentItem);
		// Next still steps the carousel when the tap is dragged 30 pixels.
		Tap("Next", 30);
		Host.Run(0.3f);
		Assert.Equal(3, menu.CurrentItem);
		Tap("Back", 0);
		Host.Run(0.3f);
		Assert.Equal(2, menu.CurrentItem);
		var item = GameObject.Find("2");
		item.SendMessage("OnMouseEnter");
		Host.Run(0.1f);
		Assert.InRange(item.GetComponent<tk2dSprite>().color.g, 0.1f, 0.9f);
		Host.Run(0.1f);
		// Hovering fades the item to red over about 0.2 s, and leaving fades it back to white.
		Assert.Equal(Color.red, item.GetComponent<tk2dSprite>().color);
		item.SendMessage("OnMouseExit");
		Host.Run(0.2f);
		Assert.Equal(Color.white, item.GetComponent<tk2dSprite>().color);
		Assert.Equal("SceneMenu", Application.loadedLevelName);
		Tap("3", 0);
		Assert.Equal("3", Application.loadedLevelName);
		Application.LoadLevel("SceneMenu");
		LevelMenu2D.I.isBounded = true;
		Tap("Next", 0);
		Tap("5", 1);
		// With isBounded set, a 1-pixel drag is enough to stop a tap from opening level 5.
		Assert.Equal("SceneMenu", Application.loadedLevelName);
		Tap("5", 0);
		Assert.Equal("5", Application.loadedLevelName);
	}
}
