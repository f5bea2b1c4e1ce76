// Stand-in for the Level Menu 2D Asset Store package: a carousel of level items that slides over
// frames from one item to another and clicks an item's button when its click is dispatched. Not
// the package.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelMenu2D : MonoBehaviour
{
	public static LevelMenu2D I;
	/// <summary>The items, in order.</summary>
	public List<GameObject> items = new List<GameObject>();
	public bool isBounded;
	public bool showNextBackButtons = true;
	public GameObject nextButtonObject, backButtonObject;
	/// <summary>Seconds a slide from one item to the next takes.</summary>
	public float slideTime = 0.3f;
	public int CurrentItem { get; private set; }
	public bool isMoving { get; private set; }
	int target;
	float elapsed;

	void Awake() { I = this; }

	public int indexOf(GameObject item) { return items.IndexOf(item); }
	public void gotoItem(GameObject item) { gotoItem(indexOf(item)); }
	public void gotoNextItem() { gotoItem(CurrentItem + 1); }
	public void gotoBackItem() { gotoItem(CurrentItem - 1); }

	/// <summary>A bounded menu stops at its ends; an unbounded one wraps around.</summary>
	void gotoItem(int index)
	{
		if (items.Count == 0 || index == CurrentItem) return;
		target = isBounded ? Math.Max(0, Math.Min(items.Count - 1, index)) : (index % items.Count + items.Count) % items.Count;
		isMoving = target != CurrentItem;
		elapsed = 0;
	}

	/// <summary>The item is clicked: its tk2dUIItem click, as the host's click, where it has one.</summary>
	public void dispatchCurrentItemClick(int index, GameObject item)
	{
		Host.Log("menu item " + index + " clicked: " + item.name);
		var button = item.GetComponent<tk2dUIItem>();
		if (button != null) button.Click();
	}

	void Update()
	{
		if (!isMoving) return;
		elapsed += Host.deltaTime;
		if (elapsed < slideTime - 1e-4f) return;
		CurrentItem = target;
		isMoving = false;
		Host.Log("menu at item " + CurrentItem);
	}
}
