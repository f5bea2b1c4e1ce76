/*
 * Resets one of four exercises in a scene with one whole animal and a four-piece version of it,
 * either from a tk2d button click or from a direct call to resetExercices. Start caches each
 * object by name, including the two drop zones under exercice2 and exercice3. resetExercices
 * clears the shared result, stars and drawn lines, stores the exercise number, and runs the
 * matching resetExerciceN, or all four for any other number. Exercise 1 selects a Draw matrix,
 * exercises 2 and 3 restore dragged pieces and their shadows, and exercise 4 reactivates the
 * memory cards and reloads the game.
 */
using UnityEngine;

public class ResetGamesO : MonoBehaviour {

	tk2dUIItem item;

	//Ex2

	GameObject animal, animalShadow;
	ManageEqualDrops ex2Manager;

	//Ex3
	GameObject animal1, animal2, animal3, animal4;
	GameObject animalShadow1, animalShadow2, animalShadow3, animalShadow4;
	ManageEqualDrops ex3Manager;

	//Ex4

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
	
	/// <summary>
	/// Left at its default of 0, so until resetExercices is first called, a click runs every
	/// exercise reset.
	/// </summary>
	int currentExercice;

	StarsManager starts;

	void OnEnable() {
		item = GetComponent<tk2dUIItem>();
		if (item != null) {
			item.OnClick += Clicked;
		}
	}
	
	void Start() {

		// These lookups see only active objects, so the animal and all its pieces must be active
		// when Start runs even though the resets later reactivate them.
		animal = GameObject.Find ("Ovelha");
		animalShadow = GameObject.Find ("ovelhaSombra"); 
		
		// Both exercise parents contain a child named droppableZone, so each manager is taken from
		// its own parent; GameObject.Find on that name alone could return either one.
		ex2Manager = GameObject.Find ("exercice2").gameObject.transform.FindChild("droppableZone").GetComponent<ManageEqualDrops>();

		animal1 = GameObject.Find ("cabecaOvelha");
		animal2 = GameObject.Find ("corpoOvelha");
		animal3 = GameObject.Find ("patasFrenteOvelha");
		animal4 = GameObject.Find ("patasTrasOvelha");
		animalShadow1 = GameObject.Find ("sombraPeca1"); 
		animalShadow2 = GameObject.Find ("sombraPeca2"); 
		animalShadow3 = GameObject.Find ("sombraPeca3"); 
		animalShadow4 = GameObject.Find ("sombraPeca4"); 

		ex3Manager = GameObject.Find ("exercice3").gameObject.transform.FindChild("droppableZone").GetComponent<ManageEqualDrops>();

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


		result = GameObject.Find("Result");
		drawScript = GameObject.Find ("tk2dCamera").GetComponent<Draw>();
		drawScript.setColor( new Color(1,0.9f,0.27f,1));

		starts = GameObject.Find ("exercices").GetComponent<StarsManager> ();


	}
	
	private void Clicked() {
		resetExercices(currentExercice);
	}


	public void resetExercices(int levelN){
		
		//Stop Animation
		result.GetComponent<PlayAnimation>().StopAnim();
		result.GetComponent<ResetPosition>().resetPosition();

		//Reset starts
		starts.resetStars ();

		//Reset numbers
		drawScript.deleteLines ();
		
		// Recorded before dispatch; Clicked passes it back in, so repeated clicks keep resetting
		// the same exercise.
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
	
	public void resetExercice1(){
		// Exercise 1 is reset only by choosing this Draw matrix; the lines were deleted just
		// before in resetExercices.
		drawScript.setMatrixNumber (16);
	}
	
	public void resetExercice2(){
	
		// The animal is made active before its position is reset, since it can be inactive after a
		// completed drag.
		animal.SetActive (true);
		animal.GetComponent<ResetPosition> ().resetPosition ();
		// Restores the shadow sprite by name, then lets it accept drops again; the exercise 2 zone
		// is reset only after the animal and shadow are back.
		changeSprite (animalShadow, "OvelhaSombra");
		animalShadow.GetComponent<EqualDrop> ().enableDrop ();
		
		ex2Manager.resetDrops ();

		
	}
	
	public void resetExercice3(){

		// Each of the four pieces is shown again and moved back before its shadow is re-armed.
		// ex3Manager.resetDrops then clears the exercise's drop state, and drop 5, which has no
		// piece, is set again.
		animal1.SetActive (true);
		animal1.GetComponent<ResetPosition> ().resetPosition ();

		animal2.SetActive (true);
		animal2.GetComponent<ResetPosition> ().resetPosition ();

		animal3.SetActive (true);
		animal3.GetComponent<ResetPosition> ().resetPosition ();

		animal4.SetActive (true);
		animal4.GetComponent<ResetPosition> ().resetPosition ();

		changeSprite (animalShadow1, "cabecaOvelhaShadow");
		animalShadow1.GetComponent<EqualDrop> ().enableDrop ();
		
		changeSprite (animalShadow2, "corpoOvelhaShadow");
		animalShadow2.GetComponent<EqualDrop> ().enableDrop ();

		changeSprite (animalShadow3, "patasFrenteOvelhaShadow");
		animalShadow3.GetComponent<EqualDrop> ().enableDrop ();

		changeSprite (animalShadow4, "patasTrasOvelhaShadow");
		animalShadow4.GetComponent<EqualDrop> ().enableDrop ();
		
		ex3Manager.resetDrops ();
		ex3Manager.setDrop(5, true);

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
	
	/// <summary>
	/// Gets the tk2dSprite on the given object and sets the named sprite; the object must carry a
	/// tk2dSprite.
	/// </summary>
	public void changeSprite(GameObject toChange,string newSprite){
		tk2dSprite sprite = toChange.GetComponent<tk2dSprite> ();
		
		sprite.SetSprite (newSprite);
		
	}
	
	void Update() {
	}
	
	/// <summary>
	/// Removes the handler added in OnEnable through the same cached item, so a disabled button
	/// keeps no subscription.
	/// </summary>
	void OnDisable() {
		if (item != null) {
			item.OnClick -= Clicked;
		}
	}
}
