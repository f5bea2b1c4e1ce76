/*
 * Resets a level's four exercises on a tk2d button click or a direct resetExercices call. Start
 * caches the scene objects, including the two birds reached as children named passarinhoVoar, and
 * sets this level's drawing colour. OnEnable and OnDisable pair the click subscription.
 * resetExercices clears the shared result, stars and lines, remembers its argument and runs the
 * matching reset.
 */
using UnityEngine;

public class ResetGames2 : MonoBehaviour {

	// ClickButton
	private tk2dUIItem item;
	
	// Find Objects
	private GameObject object1;
	private GameObject object2;
	private SelectCorrectManager ex2Manager;
	private GameObject animal1;
	private GameObject animal2;
	private GameObject animalShadow1;
	private GameObject animalShadow2;
	private ManageEqualDrops ex3Manager;
	private GameObject correctNumber;
	private SelectCorrectManager ex4Manager;
	private ReArrange ex4Shuffle;
	private GameObject result;
	private Draw drawScript;

	/// <summary>
	/// Has no initializer, so it is 0 until resetExercices runs. A click before that falls to the
	/// default branch and resets all four exercises.
	/// </summary>
	private int currentExercice;

	private StarsManager starts;
	
	void OnEnable()
	{
		item = GetComponent<tk2dUIItem>();
		
		if (item != null)
		{
			
			item.OnClick += Clicked;
		}
	}
	
	void Start()
	{
		object1 = GameObject.Find("carro1");
		object2 = GameObject.Find("carro2");
		ex2Manager = GameObject.Find("exercice2").GetComponent<SelectCorrectManager>();
		// FindChild takes the passarinhoVoar child under each container, so the two cached birds
		// are separate objects even though they share a name.
		animal1 = GameObject.Find("Animal1").transform.FindChild("passarinhoVoar").gameObject;
		animal2 = GameObject.Find("Animal2").transform.FindChild("passarinhoVoar").gameObject;
		animalShadow1 = GameObject.Find("sombraPassarinho1");
		animalShadow2 = GameObject.Find("sombraPassarinho2");
		ex3Manager = GameObject.Find("exercice3").transform.FindChild("droppableZone").gameObject.GetComponent<ManageEqualDrops>();
		correctNumber = GameObject.Find("card2");
		ex4Manager = GameObject.Find("exercise4").GetComponent<SelectCorrectManager>();
		ex4Shuffle = GameObject.Find("ToShuffle").GetComponent<ReArrange>();
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw> ();
		drawScript.setColor(new Color(0.337f, 0.776f, 0.956f, 1.0f));

		result = GameObject.Find("Result");
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	void Clicked()
	{
		resetExercices(currentExercice);
		
	}
	
	/// <summary>
	/// The shared clean-up runs before the switch for every scope, including the all-exercises
	/// default.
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
		drawScript.setMatrixNumber (3);
	}
	
	/// <summary>
	/// Clears the ready flag on both selectable cars and sets the found counter to 0, so the
	/// exercise counts again from none found.
	/// </summary>
	public void resetExercice2()
	{
		object1.GetComponent<SelectCorrect>().setReady(false);
		object2.GetComponent<SelectCorrect>().setReady(false);
		ex2Manager.setNumberOfFoundFigures(0);
	}
	
	/// <summary>
	/// Each bird is reactivated and moved back before the shadows get their sprite and their drop
	/// target back. resetDrops on the manager comes last.
	/// </summary>
	public void resetExercice3()
	{
		animal1.SetActive(true);
		animal1.GetComponent<ResetPosition>().resetPosition();
		animal2.SetActive(true);
		animal2.GetComponent<ResetPosition>().resetPosition();
		changeSprite(animalShadow1, "passarinhoVoarSombra");
		changeSprite(animalShadow2, "passarinhoVoarSombra");
		animalShadow1.GetComponent<EqualDrop>().enableDrop();
		animalShadow2.GetComponent<EqualDrop>().enableDrop();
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
