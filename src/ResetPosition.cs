/*
 * Records an object's local position and scale in Start so resetPosition can put both back later,
 * and carries a scaled flag that other scripts set and read.
 */
using UnityEngine;

public class ResetPosition : MonoBehaviour {

	private Vector3 initialPosition;
	private Vector3 originalScale;

	private bool isScaled;

	// Use this for initialization
	void Start () {
		initialPosition = this.gameObject.transform.localPosition;
		originalScale = this.gameObject.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void resetPosition(){
		this.gameObject.transform.localPosition = initialPosition;
		this.gameObject.transform.localScale = originalScale;
	}

	/// <summary>
	/// Moves only the position target; the scale restored by resetPosition stays the one seen in
	/// Start.
	/// </summary>
	public void changeInitialPosition(Vector3 newInitialPosition){
		initialPosition = newInitialPosition;
	}

	public void removeComponent(){
		this.gameObject.SetActive(false);
	}

	public bool getScaled(){
		return isScaled;
	}
	
	public void setScaled(bool scaled){
		isScaled = scaled;
	}
}
