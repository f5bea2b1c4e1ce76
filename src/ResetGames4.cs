/*
 * Resets a level's exercises on a tk2d button click or a direct resetExercices call. The level has
 * four puzzle pieces with matching shadows for exercise 3, a card selection for exercise 4, and
 * line drawing for exercises 1 and 2. Start caches every reference and sets a yellow line colour.
 * resetExercices clears the shared result, stars and lines, records the scope and runs the
 * matching reset.
 */
using UnityEngine;

public class ResetGames4 : MonoBehaviour {

	// ClickButton
	private tk2dUIItem item;

	// Find Objects
	private GameObject puzzleSupRight;
	private GameObject puzzleSupLeft;
	private GameObject puzzleInfRight;
	private GameObject puzzleInfLeft;
	private GameObject puzzleSupRightShadow;
	private GameObject puzzleSupLeftShadow;
	private GameObject puzzleInfRightShadow;
	private GameObject puzzleInfLeftShadow;
	private ManageEqualDrops ex3Manager;
	private GameObject correctNumber;
	private SelectCorrectManager ex4Manager;
	private ReArrange ex4Shuffle;
	private GameObject result;
	private Draw drawScript;

	private int currentExercice = 1;

	private StarsManager starts;

	void OnEnable()
	{
		item = GetComponent<tk2dUIItem>();
		
		if (item != null)
		{
			
			item.OnClick += Clicked;
		}
	}

	/// <summary>
	/// Caches the pieces while they are active; GameObject.Find would miss them after they are
	/// deactivated, and resetExercice3 uses these references to reactivate them.
	/// </summary>
	void Start()
	{
		puzzleSupRight = GameObject.Find("puzzleSupDireito");
		puzzleSupLeft = GameObject.Find("puzzleSupEsquerdo");
		puzzleInfRight = GameObject.Find("puzzleInfDireito");
		puzzleInfLeft = GameObject.Find("puzzleInfEsquerdo");
		// The shadow numbering does not follow the field order: upper right uses sombraPeca2,
		// upper left sombraPeca1, lower right sombraPeca4 and lower left sombraPeca3.
		puzzleSupRightShadow = GameObject.Find("sombraPeca2");
		puzzleSupLeftShadow = GameObject.Find("sombraPeca1");
		puzzleInfRightShadow = GameObject.Find("sombraPeca4");
		puzzleInfLeftShadow = GameObject.Find("sombraPeca3");
		ex3Manager = GameObject.Find("droppableZone").GetComponent<ManageEqualDrops>();
		correctNumber = GameObject.Find("card4");
		ex4Manager = GameObject.Find("exercise4").GetComponent<SelectCorrectManager>();
		ex4Shuffle = GameObject.Find("ToShuffle").GetComponent<ReArrange>();

		result = GameObject.Find("Result");
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw> ();
		drawScript.setColor(new Color(1.0f, 0.9f, 0.27f, 1.0f));
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	void Clicked()
	{
		// Uses the last scope passed in. It starts at 1, so the first click resets exercise 1.
		resetExercices(currentExercice);
		
	}

	/// <summary>
	/// Example: resetExercices(2) stops the result animation, resets its position and the stars,
	/// deletes the drawn lines, and then only calls setMatrixNumber(7).
	/// </summary>
	public void resetExercices(int levelN)
	{
		result.GetComponent<PlayAnimation> ().StopAnim();
		result.GetComponent<ResetPosition> ().resetPosition ();
		starts.resetStars ();
		drawScript.deleteLines ();
		currentExercice = levelN;

		switch (currentExercice)
		{
		case 1:
			resetExercice1();
			break;
		case 2:
			resetExercice2();
			break;
		case 3:
			resetExercice3();
			break;
		case 4:
			resetExercice4();
			break;
		default:
			resetExercice1();
			resetExercice2();
			resetExercice3();
			resetExercice4();
			break;
		}
	}
	
	public void resetExercice1()
	{
		drawScript.setMatrixNumber (6);
	}
	
	public void resetExercice2()
	{
		drawScript.setMatrixNumber (7);
	}
	
	/// <summary>
	/// The pieces are reactivated and moved back first. Each shadow then gets the sprite named for
	/// its own piece and accepts drops again, and the manager reset runs after all four.
	/// </summary>
	public void resetExercice3()
	{
		puzzleSupRight.SetActive(true);
		puzzleSupRight.GetComponent<ResetPosition>().resetPosition();
		puzzleSupLeft.SetActive(true);
		puzzleSupLeft.GetComponent<ResetPosition>().resetPosition();
		puzzleInfRight.SetActive(true);
		puzzleInfRight.GetComponent<ResetPosition>().resetPosition();
		puzzleInfLeft.SetActive(true);
		puzzleInfLeft.GetComponent<ResetPosition>().resetPosition();
		changeSprite(puzzleSupRightShadow, "puzzleSupDireitoSombra");
		puzzleSupRightShadow.GetComponent<EqualDrop>().enableDrop();
		changeSprite(puzzleSupLeftShadow, "puzzleSupEsquerdoSombra");
		puzzleSupLeftShadow.GetComponent<EqualDrop>().enableDrop();
		changeSprite(puzzleInfRightShadow, "puzzleInfDireitoSombra");
		puzzleInfRightShadow.GetComponent<EqualDrop>().enableDrop();
		changeSprite(puzzleInfLeftShadow, "puzzleInfEsquerdoSombra");
		puzzleInfLeftShadow.GetComponent<EqualDrop>().enableDrop();
		ex3Manager.resetDrops();
		// Written after resetDrops, so this is the last value set for drop 5.
		ex3Manager.setDrop(5, true);
	}
	
	/// <summary>
	/// Clears the ready flag on card4, zeroes the found count and reshuffles the positions.
	/// </summary>
	public void resetExercice4()
	{
		correctNumber.GetComponent<SelectCorrect>().setReady(false);
		ex4Manager.setNumberOfFoundFigures(0);
		ex4Shuffle.ShufflePositions();
	}
	
	public void changeSprite(GameObject toChange, string newSprite)
	{
		tk2dSprite img = toChange.GetComponent<tk2dSprite>();
		
		img.SetSprite(newSprite);
	}

	void Update () {
	}

	void OnDisable()
	{
		if (item != null)
		{
			
			item.OnClick -= Clicked;
		}
	}
}
