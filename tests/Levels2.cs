/*
 * Builds levels E, I, O, U and NS in the same way as Levels. The local Level shadows Build.Level:
 * it adds the memory cards as exercice4 and returns exercice3, so E, I, O and U get cards. NS
 * calls Build.Level itself and has no cards.
 */
using UnityEngine;
using static Build;
using static Levels;

/// <summary>Scenes of levels E, I, O, U and NS, with the objects their ResetGames look up.</summary>
static class Levels2
{
	/// <summary>A level whose exercice4 holds the memory cards; returns its exercice3.</summary>
	static GameObject Level(string level, System.Type reset, int figure)
	{
		var e = Build.Level(level, reset, figure);
		Cards(Ex(e, 4));
		return Ex(e, 3);
	}

	public static void E()
	{
		var x = Level("E", typeof(ResetGamesE), 12);
		x.AddComponent<SelectCorrectManager>().numberOfFigures = 1;
		Button("elefanteGrande", x, 0, typeof(SelectCorrect)).Set<SelectCorrect>(s => { s.exercice = "exercice3"; s.isCorrect = true; });
	}

	public static void I()
	{
		var x = Level("I", typeof(ResetGamesI), 14);
		Drops(x, "Iguana", 1);
		Pair(x, "Iguana", "iguanaSombra", 1, "IguanaRightShadow");
	}

	public static void O()
	{
		string[] p = { "cabecaOvelha", "corpoOvelha", "patasFrenteOvelha", "patasTrasOvelha" };
		var x = Level("O", typeof(ResetGamesO), 16);
		// Here Drops hands back the droppableZone, which carries the ManageEqualDrops flags. With
		// four pieces, only drop5 starts set.
		Drops(x, "", 0, p).Set<ManageEqualDrops>(m => m.drop5 = true);
		for (int i = 0; i < 4; i++) Pair(x, p[i], "sombraPeca" + (i + 1), i + 1, p[i] + "Shadow");
		// exercice2 goes under the level root, which is exercice3's parent.
		var x2 = Ex(x.transform.parent.gameObject, 2);
		Drops(x2, "Ovelha", 1);
		Pair(x2, "Ovelha", "ovelhaSombra", 1, "OvelhaSombra");
	}

	public static void U()
	{
		var x = Level("U", typeof(ResetGamesU), 17);
		Drops(x, "Urso", 1);
		Pair(x, "Urso", "sombraUrso", 1, "UrsoSombra");
		var x2 = Ex(x.transform.parent.gameObject, 2);
		Drops(x2, "Urso", 2);
		for (int i = 1; i <= 2; i++) Pair(x2, "Urso", "ursoSombra" + i, i, "UrsoSombra", "Animal" + i);
	}

	/// <summary>1 drag Block1..5 onto their shadows, 2 find the figure 1..5 by its sound, 3 pick 1 and 2, 4 trace 18.</summary>
	public static void NS()
	{
		var e = Build.Level("NS", typeof(ResetGamesNS), 18);
		var x1 = Ex(e, 1);
		Drops(x1, "", 0, "Block1", "Block2", "Block3", "Block4", "Block5");
		var x2 = Ex(e, 2);
		// The sound names match the buttons 1 to 5 added to exercice2 below.
		x2.AddComponent<FindFigure>().sounds = new[] { "1", "2", "3", "4", "5" };
		var x3 = Ex(e, 3);
		x3.AddComponent<SelectCorrectManager>();
		for (int i = 1; i <= 5; i++)
		{
			string n = "" + i;
			// Only buttons 1 and 2 are right picks in exercice3.
			bool right = i < 3;
			// Block n belongs on the shadow of the nth vowel, for example Block1 on blockAShadow,
			// which first shows Block1AShadow.
			Pair(x1, "Block" + n, "block" + "AEIOU"[i - 1] + "Shadow", i, "Block" + n + "AEIOU"[i - 1] + "Shadow");
			Button(n, x2, i * 2, typeof(CheckRightSound));
			Button(n, x3, i * 2, typeof(SelectCorrect)).Set<SelectCorrect>(s => { s.exercice = "exercice3"; s.isCorrect = right; });
		}
	}
}
