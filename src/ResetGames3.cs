/*
 * Resets a level's exercises on a tk2d button click or a direct resetExercices call. Start caches
 * three flowers, their shadows, the exercise managers and the drawing script, and sets a green
 * line colour. resetExercices clears the shared result, stars and lines, remembers the scope, and
 * then resets exercise 1, 2, 3 or 4, or all of them for any other value.
 */
using UnityEngine;

public class ResetGames3 : MonoBehaviour {

	// ClickButton
	private tk2dUIItem item;
	
	// Find Objects
	private GameObject flower1;
	private GameObject flower2;
	private GameObject flower3;
	private GameObject flowerShadow1;
	private GameObject flowerShadow2;
	private GameObject flowerShadow3;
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
	/// The three flowers and their shadows are cached now, while they are active, because
	/// GameObject.Find cannot return them after they are deactivated. resetExercice3 relies on
	/// these references to bring them back.
	/// </summary>
	void Start()
	{
		flower1 = GameObject.Find("rightfFlower");
		flower2 = GameObject.Find("leftFlower");
		flower3 = GameObject.Find("centralFlower");
		flowerShadow1 = GameObject.Find("blockAShadow");
		flowerShadow2 = GameObject.Find("blockEShadow");
		flowerShadow3 = GameObject.Find("blockIShadow");
		ex3Manager = GameObject.Find("droppableZone").GetComponent<ManageEqualDrops>();
		correctNumber = GameObject.Find("card2");
		ex4Manager = GameObject.Find("exercise4").GetComponent<SelectCorrectManager>();
		ex4Shuffle = GameObject.Find("ToShuffle").GetComponent<ReArrange>();
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw> ();
		drawScript.setColor(new Color(0.129f, 0.741f, 0.262f, 1.0f));
		
		result = GameObject.Find("Result");
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	void Clicked()
	{
		// Uses the last scope passed to resetExercices. It is 1 before any call, so the first
		// click resets exercise 1, the one the level opens on.
		resetExercices(currentExercice);
		
	}
	
	/// <summary>
	/// ex holds the same value as currentExercice, and the switch reads it. Example: 2 resets only
	/// exercise 2, where setMatrixNumber receives 5. Any value outside 1 to 4 resets all four.
	/// </summary>
	public void resetExercices(int levelN)
	{
		int ex;

		result.GetComponent<PlayAnimation> ().StopAnim();
		result.GetComponent<ResetPosition> ().resetPosition ();
		starts.resetStars ();
		drawScript.deleteLines ();

		currentExercice = levelN;
		ex = levelN;

		switch (ex)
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
		drawScript.setMatrixNumber (4);
	}
	
	public void resetExercice2()
	{
		drawScript.setMatrixNumber (5);
	}
	
	/// <summary>
	/// Each shadow gets a sprite named after its flower; for example, blockAShadow gets
	/// rightfFlowerShadow. Each flower is reactivated and repositioned, then each shadow is
	/// re-skinned and accepts drops again.
	/// </summary>
	public void resetExercice3()
	{
		flower1.SetActive(true);
		flower1.GetComponent<ResetPosition>().resetPosition();
		flower2.SetActive(true);
		flower2.GetComponent<ResetPosition>().resetPosition();
		flower3.SetActive(true);
		flower3.GetComponent<ResetPosition>().resetPosition();
		changeSprite(flowerShadow1, "rightfFlowerShadow");
		flowerShadow1.GetComponent<EqualDrop>().enableDrop();
		changeSprite(flowerShadow2, "leftFlowerShadow");
		flowerShadow2.GetComponent<EqualDrop>().enableDrop();
		changeSprite(flowerShadow3, "centralFlowerShadow");
		flowerShadow3.GetComponent<EqualDrop>().enableDrop();
		ex3Manager.resetDrops();
		// These two calls come after resetDrops, so they are the last values written for drops 4
		// and 5 on this level.
		ex3Manager.setDrop(4, true);
		ex3Manager.setDrop(5, true);
	}
	
	/// <summary>
	/// Clears the ready flag on card2, sets the found count back to 0 and reshuffles the positions.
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
