/*
 * Resets one of four exercises in another scene, either from a tk2d button click or from a direct
 * call to resetExercices. Start caches the scene objects and components by name. resetExercices
 * clears the shared result, star and line state, stores the exercise number, and runs one
 * resetExerciceN, or all four for a number outside 1 to 4. Exercise 3 is a drag and drop: the
 * animal is shown and moved back, its shadow gets its sprite back and accepts drops again, and the
 * drop manager is reset.
 */
using UnityEngine;

public class ResetGamesI : MonoBehaviour {

	tk2dUIItem item;

	GameObject animal,animalShadow;

	ManageEqualDrops ex3Manager;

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
	/// Starts at 1, so a click before any resetExercices call resets exercise 1 only.
	/// </summary>
	int currentExercice = 1;
	
	StarsManager starts;
	
	void OnEnable() {
		item = GetComponent<tk2dUIItem>();
		if (item != null) {
			item.OnClick += Clicked;
		}
	}
	
	void Start() {

		// resetExercice3 calls SetActive(true) on the animal, so it can be inactive during play,
		// but it must be active here for GameObject.Find to see it.
		animal = GameObject.Find ("Iguana");
		animalShadow = GameObject.Find ("iguanaSombra");
		ex3Manager = GameObject.Find ("droppableZone").GetComponent<ManageEqualDrops>();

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
		drawScript.setColor( new Color(0.129f,0.741f,0.262f,1));

		result = GameObject.Find("Result");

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
		
		// Saved before the switch so that Clicked later passes the same number back in.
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
		// Only the number given to setMatrixNumber separates exercises 1 and 2.
		drawScript.setMatrixNumber (14);
		
	}
	
	public void resetExercice2(){
		drawScript.setMatrixNumber (15);
	}

	public void resetExercice3(){

		animal.SetActive (true);
		animal.GetComponent<ResetPosition> ().resetPosition ();
		// The shadow's sprite is restored by name before drops are enabled on it again.
		changeSprite (animalShadow, "IguanaRightShadow");
		animalShadow.GetComponent<EqualDrop> ().enableDrop ();

		// Runs after the animal and shadow are restored, so the zone's drop state is cleared last.
		ex3Manager.resetDrops ();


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
		ex4Manager.loadLevel1();
	}
	
	/// <summary>
	/// Gets the tk2dSprite on the given object and switches it to the named sprite; the object must
	/// carry a tk2dSprite.
	/// </summary>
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
