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

	/// <summary>The clip the game's sound source was last given.</summary>
	public static string Heard { get { return GameObject.Find("sounds").GetComponent<AudioSource>().clip?.name; } }

	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
}
