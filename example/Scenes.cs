using UnityEngine;

/// <summary>The scenes of the start, built in code: SceneMenu and the LS level.</summary>
public static class Scenes
{
	public static readonly string[] Levels = { "1", "2", "3", "4", "5", "A", "E", "I", "O", "U", "LS", "NS" };
	public static readonly string[] Vowels = { "A", "E", "I", "O", "U" };

	/// <summary>SceneMenu: a carousel of the levels, each item a button that opens its scene.</summary>
	public static void Menu()
	{
		var carousel = Build.Obj("LevelMenu2D", null, 0, 0, typeof(LevelMenu2D));
		var menu = carousel.GetComponent<LevelMenu2D>();
		for (int i = 0; i < Levels.Length; i++)
		{
			string level = Levels[i];
			menu.items.Add(Build.Obj(level, carousel, i * 4, 0, typeof(tk2dSprite), typeof(tk2dUIItem), typeof(LoadScene), typeof(ClickTouchScript), typeof(ColorSwitcherScript))
				.Set<LoadScene>(l => l.levelScene = level));
		}
		menu.nextButtonObject = Build.Obj("Next", null, 6, -3, typeof(ClickTouchScript));
		menu.backButtonObject = Build.Obj("Back", null, -6, -3, typeof(ClickTouchScript));
		Build.Obj("AndroidExit", null, 0, 0, typeof(AndroidExit));
	}

	/// <summary>
	/// The LS level: 1 drag the vowel blocks onto their shadows, 2 find the figure by its sound,
	/// 3 pick the right ones (A and O), 4 trace figure 19.
	/// </summary>
	public static void LS()
	{
		var exercices = Build.Level("LS", typeof(ResetGamesLS), 19);
		var ex1 = Build.Obj("exercice1", exercices, 0, 0);
		var zone = Build.Drops(ex1, string.Empty, 0, "BlockA", "BlockE", "BlockI", "BlockO", "BlockU");
		var dropZone = ex1.transform.FindChild("DropZone").gameObject;
		var ex2 = Build.Obj("exercice2", exercices, 8, 0, typeof(FindFigure)).Set<FindFigure>(f => f.sounds = (string[])Vowels.Clone());
		var ex3 = Build.Obj("exercice3", exercices, 16, 0, typeof(SelectCorrectManager));
		for (int i = 0; i < Vowels.Length; i++)
		{
			string v = Vowels[i];
			Build.Shadow("block" + v + "Shadow", zone, i + 1, i * 1.5f - 3, "Block" + (i + 1) + v + "Shadow", "Block" + v);
			Build.Piece("Block" + v, ex1, i * 1.5f - 3, -2, dropZone);
			Build.Button(v, ex2, i * 1.5f - 3, typeof(CheckRightSound));
			Build.Button(v, ex3, i * 1.5f - 3, typeof(SelectCorrect)).Set<SelectCorrect>(s => { s.exercice = "exercice3"; s.isCorrect = v == "A" || v == "O"; });
		}
	}
}
