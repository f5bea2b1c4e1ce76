using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's one helper for building scenes in code, as a scene file would hold them: objects
/// with their names, places, components and inspector values, and the host's gestures on them.
/// </summary>
public static class Build
{
	/// <summary>An object under parent (or at the root) at (x, y), with components of the given types.</summary>
	public static GameObject Obj(string name, GameObject parent, float x, float y, params Type[] types)
	{
		var go = new GameObject(name, types);
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>Sets inspector values of a component; returns the object.</summary>
	public static GameObject Set<T>(this GameObject go, Action<T> set)
	{
		set(go.GetComponent<T>());
		return go;
	}

	public static GameObject Sprites(this GameObject go, params string[] names)
	{
		return go.Set<tk2dSprite>(s => s.collection = names);
	}

	/// <summary>
	/// What every level scene holds: exercices (stars, the level's reset, its button), the camera
	/// that draws (tracing figure given), Result, the sounds, the arrows, a menu button and the
	/// Android back key. Returns exercices.
	/// </summary>
	public static GameObject Level(string level, Type resetGames, int figure)
	{
		var exercices = Obj("exercices", null, 0, 0, typeof(StarsManager), typeof(tk2dUIItem), resetGames);
		Obj("tk2dCamera", null, 0, 0, typeof(Draw)).Set<Draw>(d => d.matrixNumber = figure);
		Obj("Result", null, 0, 5, typeof(tk2dSpriteAnimator), typeof(PlayAnimation), typeof(ResetPosition));
		Obj("sounds", null, 0, 0, typeof(AudioSource), typeof(RecordAndPlaySounds));
		Obj("Right", null, 4, -3, typeof(tk2dUIItem), typeof(PreviousAndNext)).Set<PreviousAndNext>(p => p.level = level);
		Obj("Left", null, -4, -3, typeof(tk2dUIItem), typeof(PreviousAndNext)).Set<PreviousAndNext>(p => { p.level = level; p.direction = 1; });
		Obj("Menu", null, -4, 3, typeof(tk2dUIItem), typeof(LoadScene)).Set<LoadScene>(l => l.levelScene = "SceneMenu");
		Obj("AndroidExit", null, 0, 0, typeof(AndroidExit));
		return exercices;
	}

	/// <summary>A drag-and-drop manager: a countdown for droppableName, or flags for the named pieces.</summary>
	public static GameObject Drops(GameObject parent, string droppableName, int count, params string[] pieces)
	{
		Obj("DropZone", parent, 0, 0, typeof(DropZone));
		return Obj("droppableZone", parent, 0, 0, typeof(ManageEqualDrops)).Set<ManageEqualDrops>(m =>
		{
			m.droppableName = droppableName;
			m.numberOfDrops = count;
			for (int i = 0; i < pieces.Length; i++)
				typeof(ManageEqualDrops).GetField("objectName" + (i + 1)).SetValue(m, pieces[i]);
		});
	}

	/// <summary>A shadow in the manager's zone, showing its first sprite.</summary>
	public static GameObject Shadow(string name, GameObject zone, int number, float x, params string[] sprites)
	{
		var shadow = Obj(name, zone, x, 0, typeof(tk2dSprite), typeof(EqualDrop)).Sprites(sprites).Set<EqualDrop>(e => e.dropNumber = number);
		shadow.tag = "Droppable";
		return shadow;
	}

	/// <summary>A draggable piece that reports its release to the DropZone under the same exercise.</summary>
	public static GameObject Piece(string name, GameObject parent, float x, float y, GameObject dropZone)
	{
		var piece = Obj(name, parent, x, y, typeof(tk2dUIItem), typeof(BringToFront), typeof(ResetPosition), typeof(Collider), typeof(tk2dSprite)).Sprites(name);
		piece.tag = "Draggable";
		return piece.Set<tk2dUIItem>(i => { i.sendMessageTarget = dropZone; i.SendMessageOnReleaseMethodName = "GetBounds"; });
	}

	/// <summary>A figure or picture that answers a click, with the given script.</summary>
	public static GameObject Button(string name, GameObject parent, float x, Type script)
	{
		return Obj(name, parent, x, 0, typeof(tk2dUIItem), script, typeof(ResetPosition));
	}

	/// <summary>The host's drag: press the piece, move it onto the shadow, whose trigger it enters, and release.</summary>
	public static void Drag(GameObject piece, GameObject shadow)
	{
		var item = piece.GetComponent<tk2dUIItem>();
		item.Press();
		piece.transform.position = shadow.transform.position;
		shadow.SendMessage("OnTriggerEnter", piece.GetComponent<Collider>());
		item.Release();
	}

	public static void Click(this GameObject go) { go.GetComponent<tk2dUIItem>().Click(); }

	/// <summary>An arrow clicked, and frames for its slide.</summary>
	public static void Arrow(string name)
	{
		GameObject.Find(name).Click();
		Host.Run(0.1f);
	}

	/// <summary>The clip the game's sound source was last given.</summary>
	public static string Heard { get { return GameObject.Find("sounds").GetComponent<AudioSource>().clip?.name; } }

	/// <summary>A direct child of the named object, such as a figure of exercice2.</summary>
	public static GameObject In(string parent, string name) { return GameObject.Find(parent).transform.FindChild(name).gameObject; }

	/// <summary>The centre of cell "rc" (row, column) of the 10 by 10 grid that Draw lays over the screen.</summary>
	public static Vector2 Cell(string rc)
	{
		return new Vector2(Screen.width * (0.095f + 0.09f * (rc[1] - '0')), Screen.height * (0.8175f - 0.065f * (rc[0] - '0')));
	}

	/// <summary>A stroke, a frame a point: pressed on the first of the cells, moved over the others, released.</summary>
	public static void Trace(string cells, bool touch = false)
	{
		var at = cells.Split(' ').Select(Cell).ToList();
		for (int i = 0; i <= at.Count; i++)
		{
			var p = at[Math.Min(i, at.Count - 1)];
			if (touch) Input.Touch(p, i == 0 ? TouchPhase.Began : i < at.Count ? TouchPhase.Moved : TouchPhase.Ended);
			else if (i == 0) Input.Press(p);
			else if (i < at.Count) Input.Move(p);
			else Input.Release(p);
			Host.Frame();
		}
	}
}
