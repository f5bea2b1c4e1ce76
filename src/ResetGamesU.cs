/*
 * Puts the exercise scene back to its starting state when this object's tk2d UI item is clicked,
 * or when another script calls resetExercices with a level number. Start looks up every object it
 * will touch by name once, and the reset methods only reuse those cached references. Each reset
 * first clears the state the exercises share, which is the result animation and position, the star
 * count and the drawn lines. It then restores the objects of one exercise, or of all four when the
 * number is not 1 to 4.
 */
using UnityEngine;

public class ResetGamesU : MonoBehaviour {
	private tk2dUIItem item;

	//exercice 2
	private GameObject animal1;
	private GameObject animal2;
	private GameObject animalShadow1;
	private GameObject animalShadow2;
	private ManageEqualDrops ex2Manager;

	//exercice 3
	private GameObject animal;
	private GameObject animalShadow;
	private ManageEqualDrops ex3Manager;

	//exercice 4
	private GameObject ex4Card1;
	private GameObject ex4Card2;
	private GameObject ex4Card3;
	private GameObject ex4Card4;
	private GameObject ex4Card5;
	private GameObject ex4Card6;
	private GameObject ex4Card7;
	private GameObject ex4Card8;
	private MemoryGameManager ex4Manager;

	//other objects
	private GameObject result;
	private Draw drawScript;
	
	private int currentExercice;

	private StarsManager starts;

	/// <summary>
	/// Subscribes here and unsubscribes in OnDisable, so a disabled object ignores clicks; without
	/// a tk2dUIItem the script only resets when another script calls it.
	/// </summary>
	void OnEnable(){
		item = GetComponent<tk2dUIItem>();
		if(item != null){
			item.OnClick += Clicked;
		}
	}

	/// <summary>
	/// GameObject.Find only returns active objects, so the animals and cards must be active when
	/// Start runs; the cached references stay usable after those objects are later hidden.
	/// </summary>
	void Start () {
		//exercice 2
		animal1 = GameObject.Find("Animal1").transform.FindChild("Urso").gameObject;
		animal2 = GameObject.Find("Animal2").transform.FindChild("Urso").gameObject;
		animalShadow1 = GameObject.Find("ursoSombra1");
		animalShadow2 = GameObject.Find("ursoSombra2");
		ex2Manager = GameObject.Find("exercice2").transform.FindChild("droppableZone").gameObject.GetComponent<ManageEqualDrops>();

		//exercice 3
		animal = GameObject.Find("exercice3").transform.FindChild("Urso").gameObject;
		animalShadow= GameObject.Find("sombraUrso");
		ex3Manager = GameObject.Find("exercice3").transform.FindChild("droppableZone").gameObject.GetComponent<ManageEqualDrops>();

		//exercice 4
		ex4Card1 = GameObject.Find("card1");
		ex4Card2 = GameObject.Find("card2");
		ex4Card3 = GameObject.Find("card3");
		ex4Card4 = GameObject.Find("card4");
		ex4Card5 = GameObject.Find("card5");
		ex4Card6 = GameObject.Find("card6");
		ex4Card7 = GameObject.Find("card7");
		ex4Card8 = GameObject.Find("card8");
		ex4Manager = GameObject.Find("ToShuffle").GetComponent<MemoryGameManager>();

		//other
		result = GameObject.Find("Result");
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw>();
		drawScript.setColor(new Color(0.815f, 0.09f, 0.09f, 1f));
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	/// <summary>
	/// Repeats the last level passed to resetExercices; before any such call currentExercice is 0,
	/// which falls to the default branch and resets all four exercises.
	/// </summary>
	void Clicked(){
		resetExercices(currentExercice);
	}

	public void resetExercices(int levelN){
		result.GetComponent<PlayAnimation>().StopAnim();
		result.GetComponent<ResetPosition>().resetPosition();
		starts.resetStars();
		drawScript.deleteLines();

		// Stored so the reset button later repeats this same level.
		currentExercice = levelN;

		switch(currentExercice){
		case 1:
			resetExercice1 ();
			break;
		case 2:
			resetExercice2 ();
			break;
		case 3:
			resetExercice3 ();
			break;
		case 4:
			resetExercice4 ();
			break;
		default:
			resetExercice1();
			resetExercice2 ();
			resetExercice3 ();
			resetExercice4 ();
			break;
		}
	}

	public void resetExercice1(){
		drawScript.setMatrixNumber(17);
	}

	/// <summary>
	/// Undoes a finished drag-and-drop round: both bears are shown again at their starting spots,
	/// both shadows get back the UrsoSombra sprite and accept drops again, and the zone's drop
	/// count is cleared.
	/// </summary>
	public void resetExercice2(){
		animal1.SetActive(true);
		animal1.GetComponent<ResetPosition>().resetPosition();
		animal2.SetActive(true);
		animal2.GetComponent<ResetPosition>().resetPosition();
		changeSprite(animalShadow1, "UrsoSombra");
		changeSprite(animalShadow2, "UrsoSombra");
		animalShadow1.GetComponent<EqualDrop>().enableDrop();
		animalShadow2.GetComponent<EqualDrop>().enableDrop();
		ex2Manager.resetDrops();
	}

	public void resetExercice3(){
		animal.SetActive(true);
		animal.GetComponent<ResetPosition>().resetPosition();
		changeSprite(animalShadow,"UrsoSombra");
		animalShadow.GetComponent<EqualDrop>().enableDrop();
		ex3Manager.resetDrops();
	}

	/// <summary>
	/// Reactivates all eight cards before loadLevel1 runs on the memory game manager.
	/// </summary>
	public void resetExercice4(){
		ex4Card1.SetActive(true);
		ex4Card2.SetActive(true);
		ex4Card3.SetActive(true);
		ex4Card4.SetActive(true);
		ex4Card5.SetActive(true);
		ex4Card6.SetActive(true);
		ex4Card7.SetActive(true);
		ex4Card8.SetActive(true);
		ex4Manager.loadLevel1();
	}
	
	/// <summary>
	/// Assumes the object has a tk2dSprite; newSprite is a sprite name looked up in that sprite's
	/// collection.
	/// </summary>
	public void changeSprite(GameObject toChange, string newSprite){
		tk2dSprite sprite = toChange.GetComponent<tk2dSprite>();
		sprite.SetSprite(newSprite);
	}

	void Update () {
	
	}

	void OnDisable(){
		if(item != null){
			item.OnClick -= Clicked;
		}
	}
}
