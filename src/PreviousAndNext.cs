/*
 * An arrow button that moves the "exercices" object between four x positions, wrapping from the
 * fourth to the first and back. On a click it reads the current x and tweens to the next position
 * when direction is 0 or to the previous one otherwise. It then sets currentEx and plays the
 * instruction clip named level + "." + currentEx. resetLevel then resets that exercise through the
 * ResetGames component matching level, and it enables the Draw script only for the exercises
 * listed there. Example: level "A" at x = -8 going forward tweens to -16, sets currentEx to 3,
 * plays "A.3", calls ResetGamesA.resetExercices(3), and disables Draw because "A.3" is not listed.
 */
using UnityEngine;

public class PreviousAndNext : MonoBehaviour {

	public int delta = 8;
	public float minPosition = -24.0f;
	public float maxPosition;
	public string level = string.Empty;
	/// <summary>
	/// Starts at 1 to match exercice1Position; each arrow keeps its own copy, set again from the x
	/// it reads on every click.
	/// </summary>
	private int currentEx = 1;

	//0 is forward
	//1 is backward
	public int direction;

	private GameObject exercices;

	/// <summary>
	/// Defaults to 0, the first exercise's x.
	/// </summary>
	public float exercice1Position;
	public float exercice2Position = -8.0f;
	public float exercice3Position = -16.0f;
	public float exercice4Position = -24.0f;

	private tk2dUIItem item;
	private Draw drawScript;

	private void OnEnable() {
		item = GetComponent<tk2dUIItem>();
		item.OnClick += Clicked;
	}
			
	void Start () 
	{
		exercices = GameObject.Find("exercices");
		drawScript = GameObject.Find("tk2dCamera").GetComponent<Draw>();
		// Only the arrow named "Right" plays the opening instruction, which is the exercise 1
		// clip.
		if(this.gameObject.name.CompareTo("Right") == 0){
			Debug.Log (level + "." + currentEx.ToString());
			RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
			RecordAndPlaySounds.PlayClip();
		}
	}
	
	void Update () 
	{
	
	}

	void resetLevel(){

		// Compared one by one; a level matching none resets nothing, and a match needs that
		// component on "exercices".
		if(level.CompareTo("A") == 0){
			exercices.GetComponent<ResetGamesA>().resetExercices(currentEx);
		}
		if(level.CompareTo("E") == 0){
			exercices.GetComponent<ResetGamesE>().resetExercices(currentEx);
		}
		if(level.CompareTo("I") == 0){
			exercices.GetComponent<ResetGamesI>().resetExercices(currentEx);
		}
		if(level.CompareTo("O") == 0){
			exercices.GetComponent<ResetGamesO>().resetExercices(currentEx);
		}
		if(level.CompareTo("U") == 0){
			exercices.GetComponent<ResetGamesU>().resetExercices(currentEx);
		}
		if(level.CompareTo("LS") == 0){
			exercices.GetComponent<ResetGamesLS>().resetExercices(currentEx);
		}
		if(level.CompareTo("1") == 0){
			exercices.GetComponent<ResetGames1>().resetExercices(currentEx);
		}
		if(level.CompareTo("2") == 0){
			exercices.GetComponent<ResetGames2>().resetExercices(currentEx);
		}
		if(level.CompareTo("3") == 0){
			exercices.GetComponent<ResetGames3>().resetExercices(currentEx);
		}
		if(level.CompareTo("4") == 0){
			exercices.GetComponent<ResetGames4>().resetExercices(currentEx);
		}
		if(level.CompareTo("5") == 0){
			exercices.GetComponent<ResetGames5>().resetExercices(currentEx);
		}
		if(level.CompareTo("NS") == 0){
			exercices.GetComponent<ResetGamesNS>().resetExercices(currentEx);
		}


		//Colorear is true
		if((level + "." + currentEx.ToString()).CompareTo("A.1") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("A.2") == 0 ||  
		   (level + "." + currentEx.ToString()).CompareTo("E.1") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("E.2") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("I.1") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("I.2") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("O.1") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("U.1") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("LS.4") == 0 || 
		   (level + "." + currentEx.ToString()).CompareTo("1.1") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("1.2") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("2.1") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("3.1") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("3.2") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("4.1") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("4.2") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("5.1") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("5.2") == 0 ||
		   (level + "." + currentEx.ToString()).CompareTo("NS.4") == 0){
			// Draw runs only for the level and exercise pairs listed above, so "A.1" turns it on
			// and "A.3" turns it off.
			drawScript.enabled = true;
		}else{
			drawScript.enabled = false;
		}
	}

	void Clicked(){
		// Read once before any tween starts, so the separate ifs below match at most one position
		// as long as the four are distinct. Equality is exact: a click during the 0.05 s tween
		// reads an x in between and matches none.
		float value = exercices.transform.position.x;
		if(direction == 0){
			if(value == exercice1Position){
				// Exercise 1 to 2.
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice2Position , "easeType", "easeInBounce" ));
				currentEx = 2;
				// For LS and NS, exercise 2 uses FindFigure, which shuffles and plays its first
				// sound instead of the instruction clip.
				if(level.CompareTo("LS") == 0 || level.CompareTo("NS") == 0){
					GameObject.Find ("exercice2").GetComponent<FindFigure>().PlayFirstSound ();
				}else{
					RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
					RecordAndPlaySounds.PlayClip();
				}
			}
			if(value == exercice2Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice3Position , "easeType", "easeInBounce" ));
				currentEx = 3;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
				RecordAndPlaySounds.PlayClip();
			}
			if(value == exercice3Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice4Position , "easeType", "easeInBounce" ));
				currentEx = 4;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
				RecordAndPlaySounds.PlayClip();
			}
			// Exercise 4 wraps to 1.
			if(value == exercice4Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice1Position , "easeType", "easeInBounce" ));
				currentEx = 1;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
				RecordAndPlaySounds.PlayClip();
			}
		}else{
			// Going back, exercise 1 wraps to 4.
			if(value == exercice1Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice4Position , "easeType", "easeInBounce" ));
				currentEx = 4;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
				RecordAndPlaySounds.PlayClip();
			}
			if(value == exercice2Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice1Position , "easeType", "easeInBounce" ));
				currentEx = 1;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
				RecordAndPlaySounds.PlayClip();
			}
			if(value == exercice3Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice2Position , "easeType", "easeInBounce" ));
				currentEx = 2;
				// Coming back to exercise 2 also starts FindFigure for LS and NS.
				if(level.CompareTo("LS") == 0 || level.CompareTo("NS") == 0){
					GameObject.Find ("exercice2").GetComponent<FindFigure>().PlayFirstSound ();
				}else{
					RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
					RecordAndPlaySounds.PlayClip();
				}
			}
			if(value == exercice4Position){
				iTween.MoveTo(exercices, iTween.Hash("time", 0.05f, "x", exercice3Position , "easeType", "easeInBounce" ));
				currentEx = 3;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (level + "." + currentEx.ToString());
				RecordAndPlaySounds.PlayClip();
			}
		}
		// Runs after every click, even when no position matched and currentEx kept its old value.
		resetLevel ();
	}

	private void OnDisable() {
		item.OnClick -= Clicked;
	}
}
