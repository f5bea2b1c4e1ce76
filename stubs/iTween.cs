// Stand-in for the iTween Asset Store package: MoveTo and ColorTo, run as a component on the
// target over the frame clock (linearly, whatever easeType asks), ending exactly on the target.
// Not the package.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	float duration, elapsed;
	Vector3 from, to;
	Color fromColor, toColor;
	bool moves;

	public static Hashtable Hash(params object[] pairs)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	/// <summary>Moves to the x, y and z of the table (the others stay) over its "time".</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		var goal = new Vector3(Value(args, "x", p.x), Value(args, "y", p.y), Value(args, "z", p.z));
		MoveTo(target, goal, Value(args, "time", 1f));
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		var tween = Start(target, time);
		tween.moves = true;
		tween.from = target.transform.position;
		tween.to = position;
	}

	/// <summary>Tints the target's sprite.</summary>
	public static void ColorTo(GameObject target, Color color, float time)
	{
		var tween = Start(target, time);
		tween.fromColor = target.GetComponent<tk2dSprite>().color;
		tween.toColor = color;
	}

	static float Value(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	static iTween Start(GameObject target, float time)
	{
		var tween = target.AddComponent<iTween>();
		tween.duration = time;
		return tween;
	}

	void Update()
	{
		elapsed += Host.deltaTime;
		// A frame within a tenth of a millisecond of the end is the last one.
		float t = elapsed >= duration - 1e-4f ? 1 : elapsed / duration;
		if (moves)
			transform.position = t == 1 ? to : from + new Vector3((to.x - from.x) * t, (to.y - from.y) * t, (to.z - from.z) * t);
		else
			GetComponent<tk2dSprite>().color = t == 1 ? toColor : new Color(fromColor.r + (toColor.r - fromColor.r) * t, fromColor.g + (toColor.g - fromColor.g) * t, fromColor.b + (toColor.b - fromColor.b) * t, fromColor.a + (toColor.a - fromColor.a) * t);
		if (t == 1)
		{
			Host.Log(gameObject.name + (moves ? " moved to " + to : " tinted " + toColor));
			Destroy(this);
		}
	}
}
