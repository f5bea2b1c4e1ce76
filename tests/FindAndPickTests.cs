/*
 * Checks the two pick exercises of the LS scene and the shuffle of exercise 4. In exercice2,
 * Build.Heard names the figure being asked for. Clicking that figure moves on, and clicking
 * another is a Fail.
 */
using System;
using UnityEngine;
using Xunit;
using static Build;

public class FindAndPickTests
{
	[Fact]
	public void FindFigureEndsAfterFiveRightOnesAndAgainAfterComingBack()
	{
		Play.Scene(Scenes.LS, "LS");
		var result = Play.Get<tk2dSpriteAnimator>("Result");
		Arrow("Right");
		string first = Build.Heard;
		// Clicks whichever of A and E was not asked for, so the click is a Fail.
		In("exercice2", first == "A" ? "E" : "A").Click();
		Assert.Equal("Fail", Build.Heard);
		var figure = In("exercice2", first);
		figure.Click();
		Assert.NotEqual(first, Build.Heard);
		Host.Frame();
		Assert.Equal(1.003f, figure.transform.localScale.x, 4);
		float max = 0;
		// The right figure pulses: about 1.003 after one frame, a peak near 1.15, and back at 1
		// within 100 frames.
		for (int i = 0; i < 99; i++, max = Math.Max(max, figure.transform.localScale.x)) Host.Frame();
		Assert.Equal(1.15f, max, 2);
		Assert.Equal(1f, figure.transform.localScale.x, 2);
		for (int i = 0; i < 4; i++) In("exercice2", Build.Heard).Click();
		Assert.Equal("Success", Build.Heard);
		// Five right figures and one Fail give 2Stars.
		Assert.Equal("2Stars", result.clip);
		Arrow("Right");
		// Leaving exercise 2 and coming back resets it: the scale is 1 and Result has stopped.
		// Five picks without a miss then give 3Stars.
		Arrow("Left");
		Assert.Equal(1f, figure.transform.localScale.x);
		Assert.False(result.playing);
		for (int i = 0; i < 5; i++) In("exercice2", Build.Heard).Click();
		Assert.Equal("Success", Build.Heard);
		Assert.Equal("3Stars", result.clip);
		Assert.True(result.playing);
	}

	[Fact]
	public void RightPicksCountOnceAndEveryWrongPickCostsAStar()
	{
		Play.Scene(Scenes.LS, "LS");
		var result = Play.Get<tk2dSpriteAnimator>("Result");
		var a = In("exercice3", "A");
		a.Click();
		a.Click();
		Assert.Equal("Success", Build.Heard);
		Host.Frame();
		Assert.Equal(1.003f, a.transform.localScale.x, 4);
		// Repeat clicks on A count once, but each click on E is a Fail. Two Fails leave 1Stars
		// when O completes the picks.
		In("exercice3", "E").Click();
		In("exercice3", "E").Click();
		Assert.Equal("Fail", Build.Heard);
		Assert.False(result.playing);
		In("exercice3", "O").Click();
		Assert.Equal("Success", Build.Heard);
		Assert.Equal("1Stars", result.clip);
		Assert.True(result.playing);
	}

	[Fact]
	public void Exercise4ShufflesTheActiveChildrenOfToShuffle()
	{
		Play.Scene(() =>
		{
			Build.Obj("exercices", null, 0, 0, typeof(StarsManager));
			var box = Build.Obj("ToShuffle", null, 0, 0, typeof(ReArrange));
			for (int i = 0; i < 5; i++) Build.Obj("c" + i, box, i, 0, typeof(ResetPosition)).SetActive(i < 4);
			Build.Obj("exercise4", null, 0, 0, typeof(SelectCorrectManager));
		});
		var box = GameObject.Find("ToShuffle").transform;
		var xs = new float[4];
		for (int i = 0; i < 4; i++)
		{
			var child = box.FindChild("c" + i);
			xs[i] = child.localPosition.x;
			child.localPosition = new Vector3(9, 9, 0);
			child.GetComponent<ResetPosition>().resetPosition();
			Assert.Equal(new Vector3(xs[i], 0, 0), child.localPosition);
		}
		Array.Sort(xs);
		// The active c0 to c3 share the places 0 to 3 among them, while the inactive c4 stays at x
		// 4. resetPosition returns each child to the x it was shuffled to.
		Assert.Equal(new[] { 0f, 1f, 2f, 3f }, xs);
		Assert.Equal(4f, box.FindChild("c4").localPosition.x);
	}
}
