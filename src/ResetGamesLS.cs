/*
 * Resets one of four exercises in a scene built around five lettered objects, either from a tk2d
 * button click or from a direct call to resetExercices. Start caches the blocks and shadows for
 * exercise 1, the lettered children of exercice2 and exercice3 for exercises 2 and 3, and the
 * camera's Draw component, which it colours grey and disables. resetExercices clears the shared
 * result, stars and drawn lines, stores the exercise number and dispatches to one resetExerciceN.
 * Exercise 1 restores draggable blocks and their shadows, exercises 2 and 3 clear per-letter ready
 * flags and their manager's counter, and exercise 4 only switches the Draw matrix.
 */
using UnityEngine;

public class ResetGamesLS : MonoBehaviour {

	tk2dUIItem item;

	GameObject block1, block2, block3,block4, block5;
	GameObject blockShadow1, blockShadow2, blockShadow3,blockShadow4, blockShadow5;

	ManageEqualDrops ex1Manager;

	GameObject descobreA, descobreE, descobreI, descobreO, descobreU;

	FindFigure ex2Manager;

	GameObject A, E, I, O, U;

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
	
	/// <summary>
	/// Has no initialiser, so it is 0 until resetExercices runs; a click before then takes the
	/// default branch and resets all four exercises.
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
		block1 = GameObject.Find ("BlockA");
		block2 = GameObject.Find ("BlockE");
		block3 = GameObject.Find ("BlockI");
		block4 = GameObject.Find ("BlockO");
		block5 = GameObject.Find ("BlockU");
		blockShadow1 = GameObject.Find ("blockAShadow");
		blockShadow2 = GameObject.Find ("blockEShadow");
		blockShadow3 = GameObject.Find ("blockIShadow");
		blockShadow4 = GameObject.Find ("blockOShadow");
		blockShadow5 = GameObject.Find ("blockUShadow");
		ex1Manager = GameObject.Find ("droppableZone").GetComponent<ManageEqualDrops>();


		// exercice2 and exercice3 both have children named A, E, I, O and U, so each set is looked
		// up under its own parent instead of by a scene-wide name search.
		GameObject findFigure = GameObject.Find ("exercice2").gameObject;
		descobreA = findFigure.transform.FindChild ("A").gameObject;
		descobreE = findFigure.transform.FindChild ("E").gameObject;
		descobreI = findFigure.transform.FindChild ("I").gameObject;
		descobreO = findFigure.transform.FindChild ("O").gameObject;
		descobreU = findFigure.transform.FindChild ("U").gameObject;
		ex2Manager = findFigure.GetComponent<FindFigure> ();

		GameObject selectCorrect = GameObject.Find ("exercice3").gameObject;
		A = selectCorrect.transform.FindChild ("A").gameObject;
		E = selectCorrect.transform.FindChild ("E").gameObject;
		I = selectCorrect.transform.FindChild ("I").gameObject;
		O = selectCorrect.transform.FindChild ("O").gameObject;
		U = selectCorrect.transform.FindChild ("U").gameObject;
		ex3Manager = selectCorrect.GetComponent<SelectCorrectManager>();
	

		result = GameObject.Find("Result");

		drawScript = GameObject.Find ("tk2dCamera").GetComponent<Draw>();
		drawScript.setColor( Color.gray );
		// Disabling stops only Unity callbacks such as Update; deleteLines and setMatrixNumber are
		// still called on this component directly by the reset methods.
		drawScript.enabled = false;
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
		
		// Stored before the switch, so the next click repeats this same choice.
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

		// Blocks may be hidden during play, so each one is made active again before its position
		// is reset.
		block1.SetActive (true);
		block1.GetComponent<ResetPosition> ().resetPosition ();

		block2.SetActive (true);
		block2.GetComponent<ResetPosition>().resetPosition();

		block3.SetActive (true);
		block3.GetComponent<ResetPosition>().resetPosition();

		block4.SetActive (true);
		block4.GetComponent<ResetPosition>().resetPosition();

		block5.SetActive (true);
		block5.GetComponent<ResetPosition>().resetPosition();

		// Each shadow gets its sprite back by name and then accepts drops again;
		// ex1Manager.resetDrops runs only after all five are restored.
		changeSprite (blockShadow1, "Block1AShadow");
		blockShadow1.GetComponent<EqualDrop>().enableDrop();
		
		changeSprite (blockShadow2, "Block2EShadow");
		blockShadow2.GetComponent<EqualDrop>().enableDrop();

		changeSprite (blockShadow3, "Block3IShadow");
		blockShadow3.GetComponent<EqualDrop>().enableDrop();

		changeSprite (blockShadow4, "Block4OShadow");
		blockShadow4.GetComponent<EqualDrop>().enableDrop();

		changeSprite (blockShadow5, "Block5UShadow");
		blockShadow5.GetComponent<EqualDrop>().enableDrop();

		ex1Manager.resetDrops ();
		
	}
	
	public void resetExercice2(){

		descobreA.GetComponent<CheckRightSound>().setReady(false);
		descobreE.GetComponent<CheckRightSound>().setReady(false);
		descobreI.GetComponent<CheckRightSound>().setReady(false);
		descobreO.GetComponent<CheckRightSound>().setReady(false);
		descobreU.GetComponent<CheckRightSound>().setReady(false);

		// Sets FindFigure's index back to 0 once all five ready flags are false.
		ex2Manager.setCurrentIndex (0);
	}

	public void resetExercice3(){

		A.GetComponent<SelectCorrect>().setReady(false);
		E.GetComponent<SelectCorrect>().setReady(false);
		I.GetComponent<SelectCorrect>().setReady(false);
		O.GetComponent<SelectCorrect>().setReady(false);
		U.GetComponent<SelectCorrect>().setReady(false);
		// The found counter is set to 0 after every letter's SelectCorrect flag is cleared, so the
		// counter and the flags start from the same state.
		ex3Manager.setNumberOfFoundFigures (0);

	}
	
	public void resetExercice4(){
		// The whole of exercise 4 is selecting this Draw matrix; resetExercices has already
		// deleted the lines.
		drawScript.setMatrixNumber (19);
	}
	
	/// <summary>
	/// Finds the tk2dSprite on the given object and sets it to the named sprite; an object without
	/// a tk2dSprite cannot be used here.
	/// </summary>
	public void changeSprite(GameObject toChange,string newSprite){
		tk2dSprite sprite = toChange.GetComponent<tk2dSprite> ();
		
		sprite.SetSprite (newSprite);
		
	}
	
	void Update() {
	}
	
	/// <summary>
	/// Removes the handler added in OnEnable, using the same cached item.
	/// </summary>
	void OnDisable() {
		if (item != null) {
			item.OnClick -= Clicked;
		}
	}
}
