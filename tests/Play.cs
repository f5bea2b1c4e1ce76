using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene built in code as the only one in the list, and runs its first frame.</summary>
static class Play
{
	public static void Scene(Action build, string name = "Level")
	{
		Host.Scenes.Clear();
		Host.Scenes.Add(new KeyValuePair<string, Action>(name, build));
		Application.LoadLevel(0);
		Host.Frame();
	}

	/// <summary>What the stars, the result and the sounds need: exercices, Result and sounds.</summary>
	public static void Stage()
	{
		Build.Obj("exercices", null, 0, 0, typeof(StarsManager));
		Build.Obj("Result", null, 0, 5, typeof(tk2dSpriteAnimator), typeof(PlayAnimation), typeof(ResetPosition));
		Build.Obj("sounds", null, 0, 0, typeof(AudioSource), typeof(RecordAndPlaySounds));
	}

	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	public static tk2dSpriteAnimator Result { get { return Get<tk2dSpriteAnimator>("Result"); } }

	public static string Sprite(string name) { return Get<tk2dSprite>(name).spriteName; }
}
