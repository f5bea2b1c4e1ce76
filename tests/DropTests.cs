/*
 * Checks drag-and-drop exercises. A piece dropped on its own shadow is hidden and its sprite shows
 * on the shadow. Any other drop is a Fail that sends the piece back. Result starts once, when the
 * last piece lands. Shown replaces Host.Log with a collector of the "Result plays" lines, so any
 * earlier handler is dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class DropTests
{
	static List<string> Shown()
	{
		var shown = new List<string>();
		Host.Log = s => { if (s.StartsWith("Result plays")) shown.Add(s); };
		return shown;
	}

	[Fact]
	public void FiveFlagsShowTheResultOnceAndAMissSnapsBack()
	{
		Play.Scene(Scenes.LS, "LS");
		var shown = Shown();
		var a = GameObject.Find("BlockA");
		a.transform.localScale = new Vector3(2, 2, 1);
		a.GetComponent<tk2dUIItem>().Press();
		// Pressing BlockA brings it forward to z -3, while BlockE stays at -1.
		Assert.Equal(-3f, a.transform.localPosition.z);
		Assert.Equal(-1f, GameObject.Find("BlockE").transform.localPosition.z);
		Build.Drag(a, GameObject.Find("blockEShadow"));
		Assert.Equal("Fail", Build.Heard);
		// After the miss, BlockA is back at its start, and its scale, set to 2 above, is 1 again.
		Assert.Equal(new Vector3(-3, -2, 0), a.transform.localPosition);
		Assert.Equal(new Vector3(1, 1, 1), a.transform.localScale);
		Assert.Equal("Block2EShadow", Play.Get<tk2dSprite>("blockEShadow").spriteName);
		foreach (string v in Scenes.Vowels)
		{
			var piece = GameObject.Find("Block" + v);
			var shadow = GameObject.Find("block" + v + "Shadow");
			Assert.Empty(shown);
			Build.Drag(piece, shadow);
			Assert.Equal("Success", Build.Heard);
			Assert.False(piece.activeSelf);
			Assert.Equal("Block" + v, shadow.GetComponent<tk2dSprite>().spriteName);
		}
		// One Fail earlier in the round leaves 2Stars, and the result is logged once, only after
		// the fifth block.
		Assert.Equal(new[] { "Result plays 2Stars" }, shown);
	}

	[Fact]
	public void CountdownTakesOnePiecePerShadowAndOnlyTheFirstToEnter()
	{
		GameObject p1 = null, p2 = null, s1 = null, s2 = null, stray = null;
		Play.Scene(() =>
		{
			Play.Stage();
			var ex = Build.Obj("exercice1", null, 0, 0);
			var zone = Build.Drops(ex, "Joaninha", 2);
			var dropZone = ex.transform.FindChild("DropZone").gameObject;
			s1 = Build.Shadow("conjunto", zone, 1, 0, "conjunto", "Joaninha");
			s1.AddComponent<CorrectLine>();
			s2 = Build.Shadow("conjunto2", zone, 2, 3, "conjunto", "Joaninha");
			p1 = Build.Piece("Joaninha", ex, 0, -2, dropZone);
			p2 = Build.Piece("Joaninha", ex, 3, -2, dropZone);
			stray = Build.Obj("Stray", null, 0, 0, typeof(Collider));
		});
		var shown = Shown();
		var console = Console.Out;
		var output = new StringWriter();
		// Console is restored before any assert, so a failing Assert cannot leave the output
		// redirected.
		Console.SetOut(output);
		s1.SendMessage("OnTriggerEnter", p1.GetComponent<Collider>());
		s1.SendMessage("OnTriggerExit", p1.GetComponent<Collider>());
		Console.SetOut(console);
		Assert.Contains("enter trigger" + Environment.NewLine + "exit trigger", output.ToString());
		p1.GetComponent<tk2dUIItem>().Release();
		Assert.Equal("Fail", Build.Heard);
		Build.Drag(p1, s1);
		Assert.Equal("Success", Build.Heard);
		Assert.False(p1.activeSelf);
		Assert.Equal("Joaninha", s1.GetComponent<tk2dSprite>().spriteName);
		// s1 already holds p1, so p2 is refused and returns to its start.
		Build.Drag(p2, s1);
		Assert.Equal("Fail", Build.Heard);
		Assert.Equal(new Vector3(3, -2, 0), p2.transform.localPosition);
		s2.SendMessage("OnTriggerEnter", stray.GetComponent<Collider>());
		// Once Stray has entered s2, the first drop of p2 there fails and the second one succeeds.
		Build.Drag(p2, s2);
		Assert.Equal("Fail", Build.Heard);
		Assert.Empty(shown);
		Build.Drag(p2, s2);
		Assert.Equal("Success", Build.Heard);
		// Three Fails in this round leave 0Stars.
		Assert.Equal(new[] { "Result plays 0Stars" }, shown);
	}
}
