/*
 * Builds the scenes of levels 1 to 5 and A for the reset and memory tests. Each level comes from
 * Build.Level with its ResetGames type and figure number. Ex places exercice n at x 8n-8, which is
 * 0, 8, 16 and 24 for 1 to 4. Pair adds a shadow with its piece, and Pick adds exercise4 at x 24
 * with four shuffled cards, one of them right.
 */
using UnityEngine;
using static Build;

/// <summary>Level scenes with the objects their ResetGames look up, and the memory cards.</summary>
static class Levels
{
	/// <summary>ToShuffle: card1..card8 showing "back", two by two sharing piece p1..p4 (also its face sprite).</summary>
	public static GameObject Cards(GameObject parent, float x = 0)
	{
		var toShuffle = Obj("ToShuffle", parent, x, 0, typeof(MemoryGameManager), typeof(ReArrange)).Set<MemoryGameManager>(m => m.bgSprite = "back");
		for (int i = 0; i < 8; i++)
		{
			string p = "p" + (i / 2 + 1);
			// Card i+1 sits at column i%4 and row i/4, two units apart, and shares piece p(i/2+1)
			// with its neighbour. For example, card1 and card2 hold p1, and card5 (i=4) lies at
			// (0, 2) with p3.
			Obj("card" + (i + 1), toShuffle, i % 4 * 2, i / 4 * 2, typeof(tk2dSprite), typeof(tk2dUIItem), typeof(ResetPosition), typeof(FlipWordPiece)).Sprites("back", p)
				.Set<FlipWordPiece>(f => { f.piece = p; f.flipSpriteName = p; f.originalSpriteName = "back"; });
		}
		return toShuffle;
	}

	public static GameObject Ex(GameObject e, int n) { return Obj("exercice" + n, e, n * 8 - 8, 0); }

	public static GameObject Child(GameObject x, string name) { return x.transform.FindChild(name).gameObject; }

	/// <summary>exercice3 with a drop manager: a countdown for piece, or flags for the pieces.</summary>
	public static GameObject Ex3(GameObject e, string piece, int count, params string[] flags)
	{
		var x = Ex(e, 3);
		Drops(x, piece, count, flags);
		return x;
	}

	/// <summary>Shadow n (showing sprite, then piece) and its piece, under a new object named parent if given.</summary>
	public static void Pair(GameObject x, string piece, string shadow, int n, string sprite, string parent = null)
	{
		Shadow(shadow, Child(x, "droppableZone"), n, n * 2, sprite, piece);
		// The piece lies at (2n, -2) and targets the exercise's DropZone. When a parent name is
		// given, the piece goes under a new object of that name, such as Animal1, where the tests
		// look for it.
		Piece(piece, parent == null ? x : Obj(parent, x, 0, 0), n * 2, -2, Child(x, "DropZone"));
	}

	/// <summary>exercise4: pick the right card among card1..card4, shuffled by ToShuffle.</summary>
	static void Pick(GameObject e, int right)
	{
		var toShuffle = Obj("ToShuffle", Obj("exercise4", e, 24, 0, typeof(SelectCorrectManager)).Set<SelectCorrectManager>(m => m.numberOfFigures = 1), 0, 0, typeof(ReArrange));
		for (int i = 1; i <= 4; i++)
		{
			bool ok = i == right;
			// ok is declared inside the loop body, so each lambda captures its own card's value
			// rather than the last one.
			Button("card" + i, toShuffle, i * 2, typeof(SelectCorrect)).Set<SelectCorrect>(s => { s.exercice = "exercise4"; s.isCorrect = ok; });
		}
	}

	public static void L1()
	{
		var e = Level("1", typeof(ResetGames1), 1);
		Pair(Ex3(e, "Joaninha", 1), "Joaninha", "conjunto", 1, "JoaninhaSombra");
		Pick(e, 1);
	}

	public static void L2()
	{
		var e = Level("2", typeof(ResetGames2), 3);
		var x2 = Obj("exercice2", e, 8, 0, typeof(SelectCorrectManager));
		var x3 = Ex3(e, "passarinhoVoar", 2);
		for (int i = 1; i <= 2; i++)
		{
			// Both cars are right picks, and the level 2 reset test sees Result only after the
			// second one.
			Button("carro" + i, x2, i * 2, typeof(SelectCorrect)).Set<SelectCorrect>(s => { s.exercice = "exercice2"; s.isCorrect = true; });
			Pair(x3, "passarinhoVoar", "sombraPassarinho" + i, i, "passarinhoVoarSombra", "Animal" + i);
		}
		Pick(e, 2);
	}

	public static void L3()
	{
		var e = Level("3", typeof(ResetGames3), 4);
		string[] p = { "rightfFlower", "leftFlower", "centralFlower" }, v = { "A", "E", "I" };
		var x = Ex3(e, "", 0, p);
		// Only three pieces exist here, so drop4 and drop5 start set.
		Child(x, "droppableZone").Set<ManageEqualDrops>(m => m.drop4 = m.drop5 = true);
		for (int i = 0; i < 3; i++) Pair(x, p[i], "block" + v[i] + "Shadow", i + 1, p[i] + "Shadow");
		Pick(e, 2);
	}

	public static void L4()
	{
		var e = Level("4", typeof(ResetGames4), 6);
		string[] p = { "puzzleSupEsquerdo", "puzzleSupDireito", "puzzleInfEsquerdo", "puzzleInfDireito" };
		var x = Ex3(e, "", 0, p);
		// There are four pieces here, so only drop5 starts set.
		Child(x, "droppableZone").Set<ManageEqualDrops>(m => m.drop5 = true);
		for (int i = 0; i < 4; i++) Pair(x, p[i], "sombraPeca" + (i + 1), i + 1, p[i] + "Sombra");
		Pick(e, 4);
	}

	public static void L5()
	{
		var e = Level("5", typeof(ResetGames5), 8);
		var x = Ex3(e, "maca", 5);
		for (int i = 1; i <= 5; i++) Pair(x, "maca", "sombraMaca" + i, i, "macaSombra", "Fruit" + i);
		Pick(e, 4);
	}

	public static void A()
	{
		var e = Level("A", typeof(ResetGamesA), 10);
		var x = Ex3(e, "Abelha", 3);
		for (int i = 1; i <= 3; i++) Pair(x, "Abelha", "sombraAbelha" + i, i, "AbelhaSombra");
		// The memory cards go into exercice4, at x 24.
		Cards(Ex(e, 4));
	}
}
