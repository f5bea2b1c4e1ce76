/*
 * Runs Draw and DrawMouse on simulated presses, touches and frames, and checks the VectorLine
 * lines they add and the result that a traced figure earns. Figure builds a scene whose tk2dCamera
 * object carries a Draw set to figure n, and returns that Draw. Stars reads the Result animator's
 * clip, which stays null until a figure is scored.
 */
using System.Linq;
using UnityEngine;
using static Build;
using Vectrosity;
using Xunit;

public class DrawTests
{
	static Draw Figure(int n)
	{
		Play.Scene(() =>
		{
			Play.Stage();
			Build.Obj("tk2dCamera", null, 0, 0, typeof(Draw)).Set<Draw>(d => d.matrixNumber = n);
		});
		return Play.Get<Draw>("tk2dCamera");
	}

	static string Stars { get { return Play.Get<tk2dSpriteAnimator>("Result").clip; } }

	[Fact]
	public void StrokesInTheAreaScoreTheFigureAndAwardStarsByItsThresholds()
	{
		var draw = Figure(2);
		int before = VectorLine.lines.Count;
		draw.setColor(Color.red);
		// A stroke at (20, 20), away from the figure's cells, adds no line at all.
		Input.Press(new Vector2(20, 20));
		Host.Frame();
		Input.Release(new Vector2(20, 20));
		Host.Frame();
		Assert.Equal(before, VectorLine.lines.Count);
		Input.Press(Cell("52"));
		Host.Frame();
		// The move 5 pixels right of cell 52 is not kept, so the finished line holds only the
		// three cell positions.
		foreach (var p in new[] { Cell("52") + new Vector2(5, 0), Cell("62"), Cell("72") })
		{
			Input.Move(p);
			Host.Frame();
		}
		Input.Release(Cell("72"));
		Host.Frame();
		var line = VectorLine.lines.Last();
		Assert.Equal(new[] { Cell("52"), Cell("62"), Cell("72") }, line.points2);
		Assert.Equal(Color.red, line.color);
		Assert.Null(Build.Heard);
		Assert.Null(Stars);
		// With the manual stroke on 52, 62 and 72 in place, a trace of 73 gives 1Stars. Once
		// setMatrixNumber(2) replays the figure, traces of five and six cells give 2Stars and
		// 3Stars.
		Trace("73");
		Assert.Equal("Success", Build.Heard);
		Assert.Equal("1Stars", Stars);
		draw.setMatrixNumber(2);
		Trace("52 62 72 73 74");
		Assert.Equal("2Stars", Stars);
		draw.setMatrixNumber(2);
		Trace("52 62 72 73 74 75", true);
		Assert.Equal("3Stars", Stars);
		Assert.Equal(6, VectorLine.lines.Last().points2.Count);
		// The four new lines are the manual stroke and one per Trace call.
		Assert.Equal(before + 4, VectorLine.lines.Count);
		draw.deleteLines();
		Assert.Equal(before, VectorLine.lines.Count);
	}

	[Fact]
	public void Figures5And11And19ReachThreeStarsAnd18NeedsAHit()
	{
		Figure(5);
		Trace("14 15 16 17 18 28 24 23 22 21 31 33 34 38 47 46 45 44 41 51 53 54 55 56 57 58 68 64 62 74 75 76 77 78");
		Assert.Equal("3Stars", Stars);
		Figure(11);
		Trace("11 12 13 14 15 16 27 25 24 23 33 34 35 36 37 38 48 47 42 41 51 52 57 58 68 66 63 62 61 71 72 74 75 76 77 86 85 84 83 82");
		Assert.Equal("3Stars", Stars);
		Figure(19);
		Trace("13 14 15 27 26 25 24 34 33 32 43 44 45 55 54 66 64 62 73 74 75 83");
		Assert.Equal("3Stars", Stars);
		Figure(18);
		Trace("00");
		Assert.Null(Stars);
		Trace("44");
		Assert.Equal("3Stars", Stars);
	}

	[Fact]
	public void DrawMouseMakesALinePerStrokeWithPointsAfterMovesOverFivePixels()
	{
		Play.Scene(() => Build.Obj("pen", null, 0, 0, typeof(DrawMouse)));
		int before = VectorLine.lines.Count;
		Input.Press(new Vector2(10, 10));
		Host.Frame();
		Input.Move(new Vector2(15, 10));
		Host.Frame();
		Input.Move(new Vector2(16, 10));
		Host.Frame();
		Input.Release(new Vector2(16, 10));
		Host.Frame();
		Input.Press(new Vector2(100, 100));
		Host.Frame();
		Input.Release(new Vector2(100, 100));
		Host.Frame();
		Input.Touch(new Vector2(300, 300), TouchPhase.Began);
		Host.Frame();
		Input.Touch(new Vector2(303, 300), TouchPhase.Moved);
		Host.Frame();
		Input.Touch(new Vector2(310, 300), TouchPhase.Moved);
		Host.Frame();
		var lines = VectorLine.lines.Skip(before).Select(l => l.points2.Count);
		// A point is kept only when it is more than 5 pixels from the last kept one. (15,10) is 5
		// away and dropped, and (16,10) is 6 away and kept, which gives 2. A press and release
		// gives 1. The touch keeps (300,300) and (310,300) but not (303,300), which gives 2.
		Assert.Equal(new[] { 2, 1, 2 }, lines);
	}
}
