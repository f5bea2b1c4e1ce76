/*
 * Checks resets of the LS scene and of levels NS, E, I, O and U. A click on exercices, or a direct
 * resetExercices call, must undo drops, picks, lines and card pairs, so that a round replayed
 * without a Fail earns 3Stars. Drag looks up both objects by name.
 */
using System.Linq;
using UnityEngine;
using Vectrosity;
using Xunit;
using static Play;
using static Build;

public class ResetTests2
{
	static void Drag(string piece, string shadow) { Build.Drag(GameObject.Find(piece), GameObject.Find(shadow)); }

	/// <summary>Result was shown a second ago; the reset stops it and puts it back.</summary>
	static void Stopped()
	{
		Assert.False(Result.playing);
		Assert.Equal(5f, GameObject.Find("Result").transform.position.y);
	}

	[Fact]
	public void LSResetPutsBlocksBackDeletesLinesAndClickRepeatsIt()
	{
		Play.Scene(Scenes.LS);
		// Draw is switched on so that the press at (500, 400) makes a line, which the reset must
		// delete.
		Play.Get<Draw>("tk2dCamera").enabled = true;
		Input.Press(new Vector2(500, 400));
		Host.Frame();
		var line = VectorLine.lines.Last();
		Input.Release(new Vector2(500, 400));
		// One wrong drop before the five right ones gives 2Stars.
		Drag("BlockE", "blockAShadow");
		foreach (char v in "AEIOU") Drag("Block" + v, "block" + v + "Shadow");
		Assert.Equal("2Stars", Result.clip);
		Assert.Equal("BlockA", Sprite("blockAShadow"));
		Host.Run(1);
		Play.Get<ResetGamesLS>("exercices").resetExercices(1);
		Stopped();
		Assert.DoesNotContain(line, VectorLine.lines);
		Assert.Equal("Block1AShadow", Sprite("blockAShadow"));
		// The round starts over: the result waits for the fifth block and, with no Fail, gives
		// 3Stars.
		foreach (char v in "AEIO") Drag("Block" + v, "block" + v + "Shadow");
		Assert.False(Result.playing);
		Drag("BlockU", "blockUShadow");
		Assert.Equal("3Stars", Result.clip);
		// a right pick in exercise 3, which the repeated reset of exercise 1 leaves pulsing
		var a = In("exercice3", "A");
		a.Click();
		Host.Run(1);
		GameObject.Find("exercices").Click();
		Stopped();
		Assert.Equal("Block5UShadow", Sprite("blockUShadow"));
		Assert.NotNull(GameObject.Find("BlockU"));
		Host.Frame();
		Assert.NotEqual(1f, a.transform.localScale.x);
	}

	[Fact]
	public void LSButtonMidRoundStartsTheRoundAgain()
	{
		Play.Scene(Scenes.LS);
		Arrow("Right");
		// sounds is read once. Clicking the sounds in this order after the reset is right every
		// time, so the round starts again from its first sound.
		var sounds = Play.Get<FindFigure>("exercice2").sounds;
		In("exercice2", sounds[0]).Click();
		In("exercice2", sounds[1]).Click();
		GameObject.Find("exercices").Click();
		foreach (var s in sounds) In("exercice2", s).Click();
		Assert.Equal(("Success", "3Stars"), (Build.Heard, Result.clip));
	}

	[Fact]
	public void NSFirstClickResetsAllFourSoPicksAndDropsCountAgain()
	{
		Play.Scene(Levels2.NS);
		GameObject one = In("exercice3", "1"), two = In("exercice3", "2");
		Drag("Block1", "blockAShadow");
		// The drop of Block1 and the picks of 1, a wrong 5 and then 2 end exercise 3 with 2Stars.
		one.Click();
		Host.Run(0.2f);
		Assert.NotEqual(1f, one.transform.localScale.x);
		In("exercice3", "5").Click();
		two.Click();
		Assert.Equal("2Stars", Result.clip);
		Host.Run(1);
		GameObject.Find("exercices").Click();
		Stopped();
		Host.Frame();
		// One click reset both exercises: 1 stops pulsing, Block1 and its shadow are back, and
		// picking 1 and 2 gives 3Stars.
		Assert.Equal(1f, one.transform.localScale.x);
		Assert.Equal("Block1AShadow", Sprite("blockAShadow"));
		Assert.NotNull(GameObject.Find("Block1"));
		one.Click();
		Assert.False(Result.playing);
		two.Click();
		Assert.Equal("3Stars", Result.clip);
		Assert.True(Result.playing);
	}

	[Fact]
	public void EResetShowsAndReloadsTheCards()
	{
		Play.Scene(Levels2.E);
		GameObject.Find("card1").Click();
		GameObject.Find("card3").Click();
		Host.Run(1);
		Assert.Equal("Fail", Build.Heard);
		GameObject.Find("card1").Click();
		GameObject.Find("card2").Click();
		Host.Run(1);
		// card1 and card2 share p1, so that pair is taken, while card3 holds p2, which is why the
		// first try was a Fail.
		Assert.Null(GameObject.Find("card2"));
		Play.Get<ResetGamesE>("exercices").resetExercices(4);
		// The pairs are card1 with card2, card3 with card4 and so on, as Levels.Cards builds them.
		for (int i = 1; i <= 7; i += 2)
		{
			Assert.False(Result.playing);
			GameObject.Find("card" + i).Click();
			GameObject.Find("card" + (i + 1)).Click();
			Host.Run(1);
		}
		Assert.Equal("3Stars", Result.clip);
		Assert.True(Result.playing);
	}

	[Fact]
	public void IAnyOtherNumberResetsAllFour()
	{
		Play.Scene(Levels2.I);
		GameObject.Find("Iguana").Click();
		// The click before the drag is a Fail, so the drop earns 2Stars.
		Drag("Iguana", "iguanaSombra");
		Assert.Equal("2Stars", Result.clip);
		Assert.Equal("Iguana", Sprite("iguanaSombra"));
		Host.Run(1);
		// 7 is no exercise of level I, yet everything is reset: Result, Draw's figure and the
		// shadow sprite.
		Play.Get<ResetGamesI>("exercices").resetExercices(7);
		Stopped();
		Assert.Equal(15, Play.Get<Draw>("tk2dCamera").matrixNumber);
		Assert.Equal("IguanaRightShadow", Sprite("iguanaSombra"));
		Drag("Iguana", "iguanaSombra");
		Assert.Equal("3Stars", Result.clip);
	}

	[Fact]
	public void OResetsEachDropExerciseOnItsOwnAndExercise3EndsAfterTheArrows()
	{
		Play.Scene(Levels2.O);
		var ex3 = In("exercice3", "droppableZone").GetComponent<ManageEqualDrops>();
		Drag("Ovelha", "ovelhaSombra");
		Drag("cabecaOvelha", "sombraPeca1");
		Assert.True(ex3.drop1);
		Host.Run(1);
		var reset = Play.Get<ResetGamesO>("exercices");
		// resetExercices(2) undoes only exercise 2, so exercise 3 keeps drop1 and its head piece
		// stays hidden.
		reset.resetExercices(2);
		Stopped();
		Assert.Equal("OvelhaSombra", Sprite("ovelhaSombra"));
		Assert.True(ex3.drop1);
		Assert.Null(GameObject.Find("cabecaOvelha"));
		Drag("Ovelha", "ovelhaSombra");
		Assert.True(Result.playing);
		Arrow("Right");
		// The two arrow steps bring exercise 3 in again, which resets it: drop1 clears, Result
		// stops and the shadow shows its own sprite again.
		Arrow("Right");
		Assert.False(ex3.drop1 || Result.playing);
		Assert.Equal("cabecaOvelhaShadow", Sprite("sombraPeca1"));
		Drag("cabecaOvelha", "sombraPeca1");
		Assert.True(ex3.drop1);
		Drag("corpoOvelha", "sombraPeca2");
		Drag("patasFrenteOvelha", "sombraPeca3");
		Drag("patasTrasOvelha", "sombraPeca4");
		Assert.True(Result.playing);
	}

	[Fact]
	public void UResetRestoresBothBearsAndTheirCount()
	{
		Play.Scene(Levels2.U);
		GameObject bear1 = In("Animal1", "Urso"), bear3 = In("exercice3", "Urso");
		Build.Drag(bear1, GameObject.Find("ursoSombra1"));
		Build.Drag(bear3, GameObject.Find("sombraUrso"));
		Assert.True(Result.playing);
		Host.Run(1);
		// Only exercise 2 is reset. The bear of exercise 3 stays hidden, while exercise 2's shadow
		// and its count of two come back, so one bear no longer finishes it.
		Play.Get<ResetGamesU>("exercices").resetExercices(2);
		Stopped();
		Assert.False(bear3.activeSelf);
		Assert.Equal("UrsoSombra", Sprite("ursoSombra1"));
		Build.Drag(bear1, GameObject.Find("ursoSombra1"));
		Assert.False(Result.playing);
		Build.Drag(In("Animal2", "Urso"), GameObject.Find("ursoSombra2"));
		Assert.True(Result.playing);
	}
}
