/*
 * Routes clicks on a tk2dUIItem to the FindFigure component on the exercice2 object, and once it
 * accepts this object's name, pulses the object's x and y scale up and down every frame; setReady
 * resets the scale and turns the pulse on or off.
 */
using UnityEngine;

public class CheckRightSound : MonoBehaviour
{
	// Use this for initialization
	private tk2dUIItem item;
	private float originalScale;
	private float maxScale;
	private bool ready;
	private bool scaleUp = true;
	
	
	void OnEnable() {
		item = GetComponent<tk2dUIItem>();
			
		item.OnClick += Clicked;
	}
	void Start ()
    {
		originalScale = this.gameObject.transform.localScale.x;
		// The pulse peaks 0.15 above the starting x scale, so at 0.003 per frame one rise takes
		// about 50 frames.
		maxScale = this.gameObject.transform.localScale.x + 0.15f;
	}
	
	// Update is called once per frame
	void Update ()
    {
		if (ready && scaleUp) {
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x + 0.003f,gameObject.transform.localScale.y + 0.003f,gameObject.transform.localScale.z);
			
			if(gameObject.transform.localScale.x >= maxScale)
			{
				scaleUp = false;
			}
		} else if (ready && !scaleUp) {
			gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x - 0.003f,gameObject.transform.localScale.y - 0.003f,gameObject.transform.localScale.z);
			
			if (gameObject.transform.localScale.x <= originalScale) {
				scaleUp = true;	
			}	
		}
	}
	
	void Clicked(){
		
		// Once an answer is correct, further clicks are ignored until setReady(false) clears the
		// flag.
		if (!ready) {
			bool correct = GameObject.Find ("exercice2").GetComponent<FindFigure> ().validateClicked (gameObject.name);
			
			if (correct) {
				ready = true;
			}
		}
	}
	
	public void setReady(bool r){
		//set the original scale to avoid resizing glitches
		gameObject.transform.localScale = new Vector3(originalScale,originalScale,gameObject.transform.localScale.z);
		ready = r;
	}
	
	void OnDisable ()
	{
		item.OnClick -= Clicked;
	}
}
