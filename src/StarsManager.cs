/*
 * Keeps the star score of the current exercise, starting at 3 and lowered by each wrong answer,
 * and shows it by moving the Result object up while playing the matching stars clip.
 */
using UnityEngine;

public class StarsManager : MonoBehaviour {
	
	private int numberOfStars = 3;

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void resetStars(){
		numberOfStars = 3;
		Debug.Log("reset stars: " + numberOfStars);
	}

	public void decreaseStars(){
		numberOfStars = numberOfStars - 1;
		Debug.Log("decrease stars: " + numberOfStars);
	}

	public void setStars(int n){
		numberOfStars = n;
	}

	public void showResults(){
		GameObject stars = GameObject.Find("Result");
		//amostra quantas estrelas o aluno fez
		PlayAnimation anim = stars.GetComponent<PlayAnimation>();
		// Counts below 1 use the 0Stars clip: four wrong answers give -1, which falls to the
		// default case.
		switch(numberOfStars){
			case 1: 
				anim.setClipName("1Stars");
				anim.ResetAnim();
				break;
			case 2: 
				anim.setClipName("2Stars");
				anim.ResetAnim();
				break;
			case 3: 
				anim.setClipName("3Stars");
				anim.ResetAnim();
				break;
			default: 
				anim.setClipName("0Stars");
				anim.ResetAnim();
				break;
		}
		// Moves Result to y 0.2 over one second while the clip plays.
		iTween.MoveTo(stars, new Vector3(stars.transform.position.x, 0.2f, stars.transform.position.z), 1f);
		anim.PlayAnim();
	}
}
