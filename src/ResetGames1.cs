/*
 * Resets a level's exercises when a tk2d UI button is clicked, or when another script calls
 * resetExercices directly. Start caches the scene objects it needs and sets the drawing colour.
 * OnEnable and OnDisable attach and detach the click handler. resetExercices clears the shared
 * result, stars and drawn lines, records the scope it was given, and then runs the reset for that
 * exercise.
 */
using UnityEngine;

public class ResetGames1 : MonoBehaviour {
	
	// ClickButton
	private tk2dUIItem item;

	// Find Objects
	private GameObject animal;
	private GameObject animalShadow;
	private ManageEqualDrops ex3Manager;
	private GameObject correctNumber;
	private SelectCorrectManager ex4Manager;
	private ReArrange ex4Shuffle;
	private GameObject result;
	private Draw drawScript;

	private int currentExercice = 1;

	private StarsManager starts;

	/// <summary>
	/// Subscribes on each enable, and OnDisable unsubscribes, so disabling and re-enabling the
	/// button never leaves Clicked attached twice.
	/// </summary>
	void OnEnable()
	{
		item = GetComponent<tk2dUIItem>();
		
		if (item != null)
		{
			
			item.OnClick += Clicked;
		}
	}
	
	/// <summary>
	/// References are cached here because GameObject.Find only returns active objects, and
	/// resetExercice3 later reactivates Joaninha, which could not be found again once it is hidden.
	/// If a name is missing, the chained GetComponent call throws.
	/// </summary>
	void Start()
	{
		animal = GameObject.Find("Joaninha");
		animalShadow = GameObject.Find("conjunto");
		ex3Manager = GameObject.Find("droppableZone").GetComponent<ManageEqualDrops>();
		correctNumber = GameObject.Find("card1");
		ex4Manager = GameObject.Find("exercise4").GetComponent<SelectCorrectManager>();
		ex4Shuffle = GameObject.Find("ToShuffle").GetComponent<ReArrange>();
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw> ();
		drawScript.setColor(Color.blue);
		drawScript.setColor(new Color(0.937f, 0.674f, 0.294f, 1.0f));

		result = GameObject.Find("Result");
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	void Clicked()
	{
		// currentExercice starts at 1, the exercise the level opens on, so a click before any
		// resetExercices call resets exercise 1.
		resetExercices(currentExercice);
	}

	public void resetExercices(int levelN)
	{
		result.GetComponent<PlayAnimation> ().StopAnim();
		result.GetComponent<ResetPosition> ().resetPosition ();
		starts.resetStars ();
		drawScript.deleteLines ();

		// Stored so the next button click repeats this same scope. Example: resetExercices(3)
		// resets only exercise 3, while resetExercices(0) or resetExercices(5) falls to the
		// default branch and resets exercises 1 to 4 in order.
		currentExercice = levelN;
		Debug.Log("ResetExercices, Current Level: " + currentExercice);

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
		drawScript.setMatrixNumber (1);
	}

	public void resetExercice2()
	{
		drawScript.setMatrixNumber (2);
	}

	public void resetExercice3()
	{
		animal.SetActive(true);
		animal.GetComponent<ResetPosition>().resetPosition();
		changeSprite(animalShadow, "JoaninhaSombra");
		animalShadow.GetComponent<EqualDrop>().enableDrop();
		ex3Manager.resetDrops();
	}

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
