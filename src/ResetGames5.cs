/*
 * Resets a level's exercises on a tk2d button click or a direct resetExercices call. Exercise 3
 * uses five fruits, each reached as a child named maca, and five shadows. Exercise 4 uses a card
 * selection, and exercises 1 and 2 use line drawing. Start caches the references and sets a red
 * line colour. resetExercices clears the shared result, stars and lines, records the scope and
 * runs the matching reset.
 */
using UnityEngine;

public class ResetGames5 : MonoBehaviour {

	// ClickButton
	private tk2dUIItem item;

	// Find Objects
	private GameObject fruit1;
	private GameObject fruit2;
	private GameObject fruit3;
	private GameObject fruit4;
	private GameObject fruit5;
	private GameObject fruitShadow1;
	private GameObject fruitShadow2;
	private GameObject fruitShadow3;
	private GameObject fruitShadow4;
	private GameObject fruitShadow5;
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
	/// The fruits are taken through FindChild under Fruit1 to Fruit5, so the five objects that
	/// share the name maca stay distinct. They are cached here because resetExercice3 reactivates
	/// them, and GameObject.Find cannot return inactive objects.
	/// </summary>
	void Start()
	{
		correctNumber = GameObject.Find("card4");
		ex4Manager = GameObject.Find("exercise4").GetComponent<SelectCorrectManager>();
		ex4Shuffle = GameObject.Find("ToShuffle").GetComponent<ReArrange>();
		fruit1 = GameObject.Find("Fruit1").transform.FindChild("maca").gameObject;
		fruit2 = GameObject.Find("Fruit2").transform.FindChild("maca").gameObject;
		fruit3 = GameObject.Find("Fruit3").transform.FindChild("maca").gameObject;
		fruit4 = GameObject.Find("Fruit4").transform.FindChild("maca").gameObject;
		fruit5 = GameObject.Find("Fruit5").transform.FindChild("maca").gameObject;
		fruitShadow1 = GameObject.Find("sombraMaca1");
		fruitShadow2 = GameObject.Find("sombraMaca2");
		fruitShadow3 = GameObject.Find("sombraMaca3");
		fruitShadow4 = GameObject.Find("sombraMaca4");
		fruitShadow5 = GameObject.Find("sombraMaca5");
		ex3Manager = GameObject.Find("exercice3").transform.FindChild("droppableZone").gameObject.GetComponent<ManageEqualDrops>();

		result = GameObject.Find("Result");
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw> ();
		drawScript.setColor(new Color(0.815f, 0.09f, 0.09f, 1.0f));
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	void Clicked()
	{
		// Uses the last scope passed to resetExercices. Before any call it is 1, which resets
		// exercise 1, the one the level opens on.
		resetExercices(currentExercice);
		
	}

	/// <summary>
	/// Example: a value of 3 resets only the fruits and shadows, while 0 or 7 runs resets 1 to 4 in
	/// order. The shared clean-up always runs first.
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
		drawScript.setMatrixNumber (8);
	}
	
	public void resetExercice2()
	{
		drawScript.setMatrixNumber (9);
	}
	
	/// <summary>
	/// All five fruits are reactivated and repositioned first. Each shadow then gets the same
	/// macaSombra sprite, all five accept drops again, and resetDrops runs last. A missing
	/// ResetPosition, tk2dSprite or EqualDrop component throws and stops the later steps.
	/// </summary>
	public void resetExercice3()
	{
		fruit1.SetActive(true);
		fruit1.GetComponent<ResetPosition>().resetPosition();
		fruit2.SetActive(true);
		fruit2.GetComponent<ResetPosition>().resetPosition();
		fruit3.SetActive(true);
		fruit3.GetComponent<ResetPosition>().resetPosition();
		fruit4.SetActive(true);
		fruit4.GetComponent<ResetPosition>().resetPosition();
		fruit5.SetActive(true);
		fruit5.GetComponent<ResetPosition>().resetPosition();
		changeSprite(fruitShadow1, "macaSombra");
		changeSprite(fruitShadow2, "macaSombra");
		changeSprite(fruitShadow3, "macaSombra");
		changeSprite(fruitShadow4, "macaSombra");
		changeSprite(fruitShadow5, "macaSombra");
		fruitShadow1.GetComponent<EqualDrop>().enableDrop();
		fruitShadow2.GetComponent<EqualDrop>().enableDrop();
		fruitShadow3.GetComponent<EqualDrop>().enableDrop();
		fruitShadow4.GetComponent<EqualDrop>().enableDrop();
		fruitShadow5.GetComponent<EqualDrop>().enableDrop();
		ex3Manager.resetDrops();
	}
	
	/// <summary>
	/// Clears the ready flag on card4, sets the found count to 0 and reshuffles the positions.
	/// </summary>
	public void resetExercice4()
	{
		correctNumber.GetComponent<SelectCorrect>().setReady(false);
		ex4Manager.setNumberOfFoundFigures(0);
		ex4Shuffle.ShufflePositions();
	}
	
	/// <summary>
	/// Gets the tk2dSprite on the target and switches it to the named sprite. This throws if the
	/// object has no tk2dSprite.
	/// </summary>
	public void changeSprite(GameObject toChange, string newSprite)
	{
		tk2dSprite img = toChange.GetComponent<tk2dSprite>();
		
		img.SetSprite(newSprite);
	}

	void Update () {
	}

	/// <summary>
	/// Pairs with the subscription in OnEnable, so a disabled button does not call Clicked.
	/// </summary>
	void OnDisable()
	{
		if (item != null)
		{
			
			item.OnClick -= Clicked;
		}
	}
}
