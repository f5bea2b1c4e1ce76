/*
 * Makes a tk2d UI item a choice in a pick-the-right-figure exercise. A right choice plays the
 * success sound, tells the exercise's SelectCorrectManager once and then pulses in size, while a
 * wrong choice plays the fail sound and costs a star. The manager is found through the object name
 * held in exercice.
 */
using UnityEngine;

public class SelectCorrect : MonoBehaviour {

	public string exercice = string.Empty;
	private tk2dUIItem item;
	public bool isCorrect;
	private SelectCorrectManager manager;
	private float originalScale;
	private float maxScale;
	private bool scaleUp = true;
	private bool ready;
	private StarsManager starts;

	void OnEnable(){
		item = GetComponent<tk2dUIItem>();
		item.OnClick += Clicked;
	}

	void Start () {
		manager = GameObject.Find(exercice).GetComponent<SelectCorrectManager>();
		originalScale = gameObject.transform.localScale.x;
		// The pulse runs between the x scale at Start and 0.15 above it; at 0.003 per frame that
		// is about 50 frames each way.
		maxScale = gameObject.transform.localScale.x + 0.15f;
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}

	void Update () {
		if(ready && scaleUp){
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x + 0.003f, gameObject.transform.localScale.y + 0.003f, gameObject.transform.localScale.z);
			if(gameObject.transform.localScale.x >= maxScale){
				scaleUp = false;
			}
		} else if (ready && !scaleUp){
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x - 0.003f, gameObject.transform.localScale.y - 0.003f, gameObject.transform.localScale.z);
			if(gameObject.transform.localScale.x <= originalScale){
				scaleUp = true;
			}
		}
	}

	void Clicked(){
		if(isCorrect){
			// ready guards the count, so clicking a figure already found does not raise the
			// manager's total again.
			if(!ready){
				ready = true;
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load("Success");
				RecordAndPlaySounds.PlayClip();
				manager.figureClicked();
			}
		} else {
			RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load("Fail");
			RecordAndPlaySounds.PlayClip();
			starts.decreaseStars();
		}
	}

	/// <summary>
	/// Snaps x and y back to the starting x scale, so the pulse restarts from the bottom; passing
	/// false stops it.
	/// </summary>
	public void setReady(bool r){
		gameObject.transform.localScale = new Vector3(originalScale, originalScale, gameObject.transform.localScale.z);
		ready=r;
	}

	void OnDisable(){
		item.OnClick -= Clicked;
	}
}
