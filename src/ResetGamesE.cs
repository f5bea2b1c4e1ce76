/*
 * Resets one of four exercises in a scene, either from a click on its tk2d UI button or from a
 * direct call to resetExercices. Start finds every object and component it needs by name once and
 * caches them. resetExercices first clears state shared by all exercises (result animation and
 * position, stars, drawn lines), records the exercise number, then runs the matching
 * resetExerciceN. Exercises 1 and 2 only switch the Draw matrix, exercise 3 clears a selection,
 * and exercise 4 reactivates eight cards and reloads the memory game.
 */
using UnityEngine;

/// <summary>
/// Reset button for one themed set. A click repeats the reset for the exercise last passed to
/// resetExercices. Before any call, currentExercice is 1, so the first click resets exercise 1.
/// </summary>
public class ResetGamesE : MonoBehaviour {

	tk2dUIItem item;

	GameObject animal;

	SelectCorrectManager ex3Manager;

	//References to the cards
	private GameObject ex4Card1;
	private GameObject ex4Card2;
	private GameObject ex4Card3;
	private GameObject ex4Card4;
	private GameObject ex4Card5;
	private GameObject ex4Card6;
	private GameObject ex4Card7;
	private GameObject ex4Card8;
	//

	MemoryGameManager ex4Manager;

	GameObject result;

	Draw drawScript;

	int currentExercice = 1;

	StarsManager starts;
	
	/// <summary>
	/// Hooks Clicked to the button and is paired with OnDisable, so disabling and re-enabling never
	/// leaves two subscriptions; with no tk2dUIItem on this object, clicks never reach Clicked.
	/// </summary>
	void OnEnable() {
		item = GetComponent<tk2dUIItem>();
		if (item != null) {
			item.OnClick += Clicked;
		}
	}
	
	void Start() {

		// GameObject.Find only returns active objects, so every name looked up here must be active
		// when Start runs, or its field stays null.
		animal = GameObject.Find ("elefanteGrande");

		ex3Manager = GameObject.Find ("exercice3")
			.GetComponent<SelectCorrectManager> ();

		//Reset Ex4 variables
		ex4Card1 = GameObject.Find("card1");
		ex4Card2 = GameObject.Find("card2");
		ex4Card3 = GameObject.Find("card3");
		ex4Card4 = GameObject.Find("card4");
		ex4Card5 = GameObject.Find("card5");
		ex4Card6 = GameObject.Find("card6");
		ex4Card7 = GameObject.Find("card7");
		ex4Card8 = GameObject.Find("card8");
		ex4Manager = GameObject.Find("ToShuffle")
			.GetComponent<MemoryGameManager>();

		drawScript = GameObject.Find ("tk2dCamera").GetComponent<Draw>();
		drawScript.setColor( new Color(0.337f,0.776f,0.956f,1));


		result = GameObject.Find("Result");

		starts = GameObject.Find ("exercices").GetComponent<StarsManager> ();

	}
	
	private void Clicked() {
		resetExercices(currentExercice);
	}


	public void resetExercices(int levelN){
		
		//Stop Animation
		result.GetComponent<PlayAnimation>().StopAnim();
		// This shared cleanup runs for every levelN, including numbers the switch does not
		// recognise.
		result.GetComponent<ResetPosition>().resetPosition();
		
		//Reset starts
		starts.resetStars ();
		
		//Reset numbers
		drawScript.deleteLines ();

		// Any number other than 1 to 4, such as 0 or 5, goes to default and resets all four
		// exercises in order 1, 2, 3, 4.
		currentExercice = levelN;

		switch(currentExercice)
		{
			case 1: resetExercice1();
			break;
			
			case 2: resetExercice2();
			break;
			
			case 3: resetExercice3(); 
			break;
			
			case 4: resetExercice4(); 
			break;

			default: resetExercice1();
					 resetExercice2();
					 resetExercice3();
					 resetExercice4();
			break;
		}
		
		
		
	}   
	
	/// <summary>
	/// Exercises 1 and 2 differ only in the number passed to setMatrixNumber; resetExercices has
	/// already deleted the lines.
	/// </summary>
	public void resetExercice1(){
		drawScript.setMatrixNumber (12);
		
	}
	
	public void resetExercice2(){
		drawScript.setMatrixNumber (13);
	}

	public void resetExercice3(){

		// Clears the animal's ready flag and sets the found counter to 0, so the flag and the
		// counter start over together.
		animal.GetComponent<SelectCorrect>().setReady(false);
		ex3Manager.setNumberOfFoundFigures (0);
				
	}
	
	public void resetExercice4(){
		
		ex4Card1.SetActive(true);
		ex4Card2.SetActive(true);
		ex4Card3.SetActive(true);
		ex4Card4.SetActive(true);
		ex4Card5.SetActive(true);
		ex4Card6.SetActive(true);
		ex4Card7.SetActive(true);
		ex4Card8.SetActive(true);
		// Cards are reactivated first, so all eight are active when loadLevel1 runs.
		ex4Manager.loadLevel1();
	}
	
	public void changeSprite(GameObject toChange,string newSprite){
		tk2dSprite sprite = toChange.GetComponent<tk2dSprite> ();
		
		sprite.SetSprite (newSprite);
		
	}
	
	void Update() {
	}
	
	void OnDisable() {
		if (item != null) {
			item.OnClick -= Clicked;
		}
	}
}
