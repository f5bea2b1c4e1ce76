/*
 * Checks each ResetGames built by Levels. Reset sends resetExercices with an exercise number to
 * the exercices object, and a click on exercices resets the current exercise. After a reset,
 * Result stops and returns to y 5, and a replay without a Fail earns 3Stars.
 */
using System.Linq;
using UnityEngine;
using Vectrosity;
using Xunit;
using static Play;

public class ResetTests
{
	static void Reset(int n) { GameObject.Find("exercices").SendMessage("resetExercices", n); }

	[Fact]
	public void Level1PutsTheLadybirdBackWithThreeStarsAndAClickRepeatsTheExercise()
	{
		Play.Scene(Levels.L1);
		var bug = GameObject.Find("Joaninha");
		bug.GetComponent<tk2dUIItem>().Release();
		Build.Drag(bug, GameObject.Find("conjunto"));
		// The release away from the shadow is a Fail, so the drop earns 2Stars.
		Assert.Equal(("2Stars", false, "Joaninha"), (Result.clip, bug.activeSelf, Sprite("conjunto")));
		Host.Run(1);
		Reset(3);
		Assert.Equal((false, 5f, true, "JoaninhaSombra"), (Result.playing, Result.transform.position.y, bug.activeSelf, Sprite("conjunto")));
		Build.Drag(bug, GameObject.Find("conjunto"));
		// Without a Fail, the replay earns 3Stars.
		Assert.Equal(("3Stars", true), (Result.clip, Result.playing));
		GameObject.Find("exercices").Click();
		Assert.True(bug.activeSelf);
		// The click also puts Draw back on figure 1, which is level 1's figure.
		Assert.Equal(1, Play.Get<Draw>("tk2dCamera").matrixNumber);
	}

	[Fact]
	public void Level2FirstClickResetsTheCarsAndTheBirds()
	{
		Play.Scene(Levels.L2);
		var car = GameObject.Find("carro1");
		var bird = GameObject.Find("Animal1").transform.FindChild("passarinhoVoar").gameObject;
		car.Click();
		Build.Drag(bird, GameObject.Find("sombraPassarinho1"));
		Host.Run(0.2f);
		// The picked car pulses above scale 1, and the dropped bird is hidden.
		Assert.True(car.transform.localScale.x > 1 && !bird.activeSelf);
		GameObject.Find("exercices").Click();
		Assert.Equal((1f, true, "passarinhoVoarSombra"), (car.transform.localScale.x, bird.activeSelf, Sprite("sombraPassarinho1")));
		car.Click();
		// After the reset, both cars are needed again.
		Assert.False(Result.playing);
		GameObject.Find("carro2").Click();
		Assert.True(Result.playing);
	}

	[Fact]
	public void Level3FirstClickDeletesTheStrokeAndReloadsExercise1Figure()
	{
		Play.Scene(Levels.L3);
		const string three = "24 25 26 36 46 45 44 54 55 56 66 76 85 84 83";
		Build.Trace(three);
		Assert.Equal(("3Stars", true), (Result.clip, Result.playing));
		int lines = VectorLine.lines.Count;
		GameObject.Find("exercices").Click();
		// The click deletes the traced line and puts Draw back on figure 4, so the same trace
		// scores 3Stars again.
		Assert.Equal((lines - 1, 4, false), (VectorLine.lines.Count, Play.Get<Draw>("tk2dCamera").matrixNumber, Result.playing));
		Build.Trace(three);
		Assert.Equal(("3Stars", true), (Result.clip, Result.playing));
	}

	[Fact]
	public void Level4PutsThePuzzleBackAndItCanBeDoneAgain()
	{
		Play.Scene(Levels.L4);
		// The loop relies on this tag lookup returning the pieces in shadow order, which the
		// sprite check below asserts.
		var pieces = GameObject.FindGameObjectsWithTag("Draggable");
		for (int round = 0; round < 2; round++)
		{
			for (int i = 0; i < 4; i++)
			{
				Assert.Equal(pieces[i].name + "Sombra", Sprite("sombraPeca" + (i + 1)));
				Assert.False(Result.playing);
				Build.Drag(pieces[i], GameObject.Find("sombraPeca" + (i + 1)));
			}
			Assert.True(Result.playing);
			Assert.All(pieces, p => Assert.False(p.activeSelf));
			Reset(3);
			Assert.All(pieces, p => Assert.True(p.activeSelf));
		}
	}

	[Fact]
	public void Level5PutsTheApplesBackAndCountsFiveDropsAgain()
	{
		Play.Scene(Levels.L5);
		var apples = GameObject.FindGameObjectsWithTag("Draggable");
		Build.Drag(apples[0], GameObject.Find("sombraMaca1"));
		Build.Drag(apples[1], GameObject.Find("sombraMaca2"));
		// The two earlier drops no longer count, so all five apples are needed again.
		Reset(3);
		for (int i = 0; i < 5; i++)
		{
			Assert.True(apples[i].activeSelf);
			Assert.Equal("macaSombra", Sprite("sombraMaca" + (i + 1)));
			Assert.False(Result.playing);
			Build.Drag(apples[i], GameObject.Find("sombraMaca" + (i + 1)));
		}
		Assert.True(Result.playing);
	}

	[Fact]
	public void LevelAShowsAndReloadsTheCardsAndAFaceUpOneTakesClicksAgain()
	{
		Play.Scene(Levels.A);
		var cards = Enumerable.Range(1, 8).Select(i => GameObject.Find("card" + i)).OrderBy(c => c.GetComponent<FlipWordPiece>().piece).ToArray();
		cards[0].Click();
		cards[2].Click();
		Host.Run(1);
		cards[0].Click();
		cards[1].Click();
		Host.Run(1);
		cards[4].Click();
		Host.Run(1);
		// At the reset one pair is gone and cards[4] is face up. All eight come back face down,
		// and four clean pairs give 3Stars.
		Reset(4);
		Assert.All(cards, c => Assert.Equal((true, "back"), (c.activeSelf, c.GetComponent<tk2dSprite>().spriteName)));
		for (int i = 0; i < 8; i += 2)
		{
			Assert.False(Result.playing);
			cards[i].Click();
			cards[i + 1].Click();
			Host.Run(1);
		}
		Assert.Equal(("3Stars", true), (Result.clip, Result.playing));
	}

	[Fact]
	public void ArrowsWalkLevel1BothWaysWithClipsResetsAndDrawing()
	{
		Play.Scene(Levels.L1);
		Assert.Equal("1.1", Build.Heard);
		var draw = Play.Get<Draw>("tk2dCamera");
		foreach (var (arrow, n) in new[] { ("Right", 2), ("Right", 3), ("Right", 4), ("Right", 1), ("Left", 4), ("Left", 3), ("Left", 2), ("Left", 1) })
		{
			GameObject.Find(arrow).Click();
			Host.Run(0.1f);
			// Right walks exercises 1 to 4 and wraps to 1, and Left walks back. exercices moves to
			// x 8-8n to bring exercise n in, for example -16 for exercise 3. Draw runs only in
			// exercises 1 and 2, where it shows figure n.
			Assert.Equal(("1." + n, 8f - 8 * n, n < 3), (Build.Heard, GameObject.Find("exercices").transform.position.x, draw.enabled));
			if (n < 3) Assert.Equal(n, draw.matrixNumber);
		}
	}
}
