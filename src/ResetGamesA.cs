/*
 * Resets a level's exercises on a tk2d button click or a direct resetExercices call. Exercise 3
 * uses the objects tagged Draggable and three shadows, and exercise 4 uses eight cards driven by a
 * memory game manager. Start caches all references and sets the line colour. resetExercices clears
 * the shared result, stars and lines, records the scope and runs the matching reset.
 */
using UnityEngine;

public class ResetGamesA : MonoBehaviour {

	// ClickButton
	private tk2dUIItem item;

	// Find Objects
	private GameObject[] ex3Bees;
	private GameObject beeShadow1;
	private GameObject beeShadow2;
	private GameObject beeShadow3;
	private ManageEqualDrops ex3Manager;
	private GameObject ex4Card1;
	private GameObject ex4Card2;
	private GameObject ex4Card3;
	private GameObject ex4Card4;
	private GameObject ex4Card5;
	private GameObject ex4Card6;
	private GameObject ex4Card7;
	private GameObject ex4Card8;
	private MemoryGameManager ex4Manager;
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

	void Start()
	{
		// Collects only the objects that are active and tagged Draggable when Start runs. An
		// object that is inactive then, or gets the tag later, is left out, and every object found
		// needs a ResetPosition component or resetExercice3 throws.
		ex3Bees = GameObject.FindGameObjectsWithTag("Draggable");
		beeShadow1 = GameObject.Find("sombraAbelha1");
		beeShadow2 = GameObject.Find("sombraAbelha2");
		beeShadow3 = GameObject.Find("sombraAbelha3");
		ex3Manager = GameObject.Find("droppableZone").GetComponent<ManageEqualDrops>();
		// The eight cards are cached one by one because resetExercice4 reactivates them, and
		// GameObject.Find would not return them while they are inactive.
		ex4Card1 = GameObject.Find("card1");
		ex4Card2 = GameObject.Find("card2");
		ex4Card3 = GameObject.Find("card3");
		ex4Card4 = GameObject.Find("card4");
		ex4Card5 = GameObject.Find("card5");
		ex4Card6 = GameObject.Find("card6");
		ex4Card7 = GameObject.Find("card7");
		ex4Card8 = GameObject.Find("card8");
		ex4Manager = GameObject.Find("ToShuffle").GetComponent<MemoryGameManager>();
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw> ();
		drawScript.setColor(new Color(0.937f, 0.674f, 0.294f, 1.0f));
		result = GameObject.Find("Result");
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}

	void Clicked()
	{
		// Uses the last scope passed in. It starts at 1, so the first click resets exercise 1.
		resetExercices(currentExercice);

	}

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
		drawScript.setMatrixNumber (10);
	}
	
	public void resetExercice2()
	{
		drawScript.setMatrixNumber (11); 
	}

	/// <summary>
	/// The loop covers whatever the tag search found, so the number of objects reset is set by the
	/// scene, while the number of shadows reset is fixed at three.
	/// </summary>
	public void resetExercice3()
	{

		foreach (GameObject bee in ex3Bees)
		{
			bee.SetActive(true);
			bee.GetComponent<ResetPosition>().resetPosition();
		}
		changeSprite(beeShadow1, "AbelhaSombra");
		changeSprite(beeShadow2, "AbelhaSombra");
		changeSprite(beeShadow3, "AbelhaSombra");
		beeShadow1.GetComponent<EqualDrop>().enableDrop();
		beeShadow2.GetComponent<EqualDrop>().enableDrop();
		beeShadow3.GetComponent<EqualDrop>().enableDrop();
		ex3Manager.resetDrops();
	}

	/// <summary>
	/// All eight cards are made active before loadLevel1 runs, so the memory game manager starts
	/// from the full set.
	/// </summary>
	public void resetExercice4()
	{
		ex4Card1.SetActive(true);
		ex4Card2.SetActive(true);
		ex4Card3.SetActive(true);
		ex4Card4.SetActive(true);
		ex4Card5.SetActive(true);
		ex4Card6.SetActive(true);
		ex4Card7.SetActive(true);
		ex4Card8.SetActive(true);
		ex4Manager.loadLevel1 ();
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
