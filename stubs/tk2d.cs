// Stand-in for the 2D Toolkit (tk2d) Asset Store package: tk2dUIItem (press, release and click
// events, fed by the host), tk2dSprite (a sprite chosen by name from its collection) and
// tk2dSpriteAnimator (which clip plays, and its frame). Not the package.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnDown, OnRelease, OnClick;
	/// <summary>On release, this method of sendMessageTarget is called with the item as argument.</summary>
	public GameObject sendMessageTarget;
	public string SendMessageOnReleaseMethodName = string.Empty;

	public void Press() { OnDown?.Invoke(); }

	public void Release()
	{
		OnRelease?.Invoke();
		if (sendMessageTarget && SendMessageOnReleaseMethodName.Length > 0)
			sendMessageTarget.SendMessage(SendMessageOnReleaseMethodName, this);
	}

	/// <summary>A press and a release on the item.</summary>
	public void Click()
	{
		Press();
		Release();
		OnClick?.Invoke();
	}
}

public class tk2dSprite : MonoBehaviour
{
	/// <summary>The sprite names of the collection, by id.</summary>
	public string[] collection = new string[0];
	int spriteId;
	public Color color = Color.white;

	public string spriteName { get { return spriteId >= 0 && spriteId < collection.Length ? collection[spriteId] : null; } }

	public int GetSpriteIdByName(string name)
	{
		int id = Array.IndexOf(collection, name);
		if (id < 0) Debug.LogError("tk2dSprite: no sprite named " + name + " in the collection");
		return id;
	}

	public void SetSprite(int id)
	{
		if (id < 0 || id >= collection.Length) return;
		spriteId = id;
		Host.Log(gameObject.name + " shows " + spriteName);
	}

	public void SetSprite(string name) { SetSprite(GetSpriteIdByName(name)); }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clip;
	public bool playing;
	public int frame;

	public void Play(string name)
	{
		clip = name;
		playing = true;
		Host.Log(gameObject.name + " plays " + name);
	}

	public void StopAndResetFrame() { playing = false; frame = 0; }
	public void SetFrame(int n) { frame = n; }
}
