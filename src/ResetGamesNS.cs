/*
 * Resets one of four exercises in a scene built around five numbered objects, either from a tk2d
 * button click or from a direct call to resetExercices. Start caches the blocks and their shadows,
 * the children named 1 to 5 under exercice2 and exercice3, the matching managers, and the camera's
 * Draw component, which it disables and colours grey. Each reset first clears the shared result
 * animation and position, the stars and the drawn lines, then stores the exercise number and runs
 * the matching resetExerciceN; any number outside 1 to 4 runs all four. Exercise 4 here only
 * selects a Draw matrix.
 */
using UnityEngine;

public class ResetGamesNS : MonoBehaviour {

	tk2dUIItem item;
	
	GameObject block1, block2, block3,block4, block5;
	GameObject blockShadow1, blockShadow2, blockShadow3,blockShadow4, blockShadow5;

	ManageEqualDrops ex1Manager;
	
	GameObject descobre1, descobre2, descobre3, descobre4, descobre5;
	
	FindFigure ex2Manager;
	
	GameObject u1, u2, u3, u4, u5;
	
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
	/// Defaults to 0, which the switch sends to default, so a click before any resetExercices call
	/// resets all four exercises.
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
		// GameObject.Find sees only active objects, so every block and shadow must be active when
		// Start runs.
		block1 = GameObject.Find ("Block1");
		block2 = GameObject.Find ("Block2");
		block3 = GameObject.Find ("Block3");
		block4 = GameObject.Find ("Block4");
		block5 = GameObject.Find ("Block5");
		blockShadow1 = GameObject.Find ("blockAShadow");
		blockShadow2 = GameObject.Find ("blockEShadow");
		blockShadow3 = GameObject.Find ("blockIShadow");
		blockShadow4 = GameObject.Find ("blockOShadow");
		blockShadow5 = GameObject.Find ("blockUShadow");
		ex1Manager = GameObject.Find ("droppableZone").GetComponent<ManageEqualDrops>();

		
		// Both exercise parents hold children named 1 to 5, so each set is fetched under its own
		// parent rather than by a scene-wide search.
		GameObject findFigure = GameObject.Find ("exercice2").gameObject;

		descobre1 = findFigure.transform.FindChild ("1").gameObject;
		descobre2 = findFigure.transform.FindChild ("2").gameObject;
		descobre3 = findFigure.transform.FindChild ("3").gameObject;
		descobre4 = findFigure.transform.FindChild ("4").gameObject;
		descobre5 = findFigure.transform.FindChild ("5").gameObject;
		ex2Manager = findFigure.GetComponent<FindFigure> ();
		
		GameObject selectCorrect = GameObject.Find ("exercice3").gameObject;
		u1 = selectCorrect.transform.FindChild ("1").gameObject;
		u2 = selectCorrect.transform.FindChild ("2").gameObject;
		u3 = selectCorrect.transform.FindChild ("3").gameObject;
		u4 = selectCorrect.transform.FindChild ("4").gameObject;
		u5 = selectCorrect.transform.FindChild ("5").gameObject;
		ex3Manager = selectCorrect.GetComponent<SelectCorrectManager>();

		result = GameObject.Find("Result");
		
		drawScript = GameObject.Find ("tk2dCamera").GetComponent<Draw>();
		// Only Unity's per-frame callbacks stop; the reset methods still call deleteLines and
		// setMatrixNumber on it directly.
		drawScript.enabled = false;
		
		drawScript.setColor( Color.gray );
		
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
		
		// Saved before the switch so that Clicked later repeats exactly this choice.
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


		// The five blocks are made active and moved back first; after that, each shadow's sprite
		// is restored and its drop enabled, and ex1Manager.resetDrops runs only once all ten
		// objects are restored.
		block1.SetActive (true);
		block1.GetComponent<ResetPosition>().resetPosition();
		
		block2.SetActive (true);
		block2.GetComponent<ResetPosition>().resetPosition();
		
		block3.SetActive (true);
		block3.GetComponent<ResetPosition>().resetPosition();
		
		block4.SetActive (true);
		block4.GetComponent<ResetPosition>().resetPosition();
		
		block5.SetActive (true);
		block5.GetComponent<ResetPosition>().resetPosition();
		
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

		descobre1.GetComponent<CheckRightSound>().setReady(false);
		descobre2.GetComponent<CheckRightSound>().setReady(false);
		descobre3.GetComponent<CheckRightSound>().setReady(false);
		descobre4.GetComponent<CheckRightSound>().setReady(false);
		descobre5.GetComponent<CheckRightSound>().setReady(false);
		
		// Index 0 puts FindFigure back at its starting position once every child's CheckRightSound
		// ready flag is false.
		ex2Manager.setCurrentIndex (0);
	}
	
	public void resetExercice3(){
		u1.GetComponent<SelectCorrect>().setReady(false);
		u2.GetComponent<SelectCorrect>().setReady(false);
		u3.GetComponent<SelectCorrect>().setReady(false);
		u4.GetComponent<SelectCorrect>().setReady(false);
		u5.GetComponent<SelectCorrect>().setReady(false);
		// The counter is set to 0 only after all five SelectCorrect flags are cleared, so the two
		// start over together.
		ex3Manager.setNumberOfFoundFigures (0);
		
	}
	
	public void resetExercice4(){
		// The Draw matrix number is the only state exercise 4 resets here.
		drawScript.setMatrixNumber (18);
	}
	
	/// <summary>
	/// Looks up the tk2dSprite on the given object and switches it to the sprite with the given
	/// name.
	/// </summary>
	public void changeSprite(GameObject toChange,string newSprite){
		tk2dSprite sprite = toChange.GetComponent<tk2dSprite> ();
		
		sprite.SetSprite (newSprite);
		
	}
	
	void Update() {
	}
	
	/// <summary>
	/// Unsubscribes the handler added in OnEnable, so a disabled button keeps no subscription.
	/// </summary>
	void OnDisable() {
		if (item != null) {
			item.OnClick -= Clicked;
		}
	}
}
