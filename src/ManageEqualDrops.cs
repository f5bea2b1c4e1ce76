/*
 * Tracks progress of a drop exercise for EqualDrop in two ways. setDrop() counts numberOfDrops
 * down and shows results at zero; setDrop(n, b) sets one of five slot flags and shows results once
 * all five are true. resetDrops restores the flags and the count.
 */
using UnityEngine;

public class ManageEqualDrops : MonoBehaviour {

	public int numberOfDrops;

	public string droppableName = string.Empty;
	public string objectName1 = string.Empty;
	public string objectName2  = string.Empty;
	public string objectName3  = string.Empty;
	public string objectName4= string.Empty;
	public string objectName5  = string.Empty;

	public bool drop1;
	public bool drop2;
	public bool drop3;
	public bool drop4;
	public bool drop5;

	private int originalNumberOfDrops;

	private StarsManager starts;
	
	// Use this for initialization
	void Start () {
		// Inspector value saved so resetDrops can restore the count.
		originalNumberOfDrops = numberOfDrops;
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void resetDrops(){
		drop1 = false;
		drop2 = false;
		drop3 = false;
		drop4 = false;
		drop5 = false;
		numberOfDrops = originalNumberOfDrops;
	}

	public string getDroppableName(){
		return droppableName;
	}

	public void setDrop(){
		numberOfDrops -= 1;
		// Only exactly zero shows results: starting at 3, the third call shows them once, and any
		// later call goes negative without showing them again.
		if(numberOfDrops == 0){
			starts.showResults();
		}
	}


	public string getObjectName(int n){
		switch(n){
			case 1:
				return objectName1;
			case 2:
				return objectName2;
			case 3:
				return objectName3;
			case 4:
				return objectName4;
			case 5:
				return objectName5;
			default:
				// Slot numbers outside 1 to 5 give null.
				return null;
		}
	}

	public void setDrop(int n, bool b){
		switch(n){
			case 1:
				drop1 = b;
				break;
			case 2:
				drop2 = b;
				break;
			case 3:
				drop3 = b;
				break;
			case 4:
				drop4 = b;
				break;
			case 5:
				drop5 = b;
				break;
		}
		// Runs even when n matched no slot, which then changes nothing.
		checkCompleted();
	}

	void checkCompleted(){
		Debug.Log ("Check completed: drop1: " + drop1.ToString() + ", drop2: " + drop2.ToString() + ", drop3: " + drop3.ToString() + ", drop4: " + drop4.ToString() + ", drop5: " + drop5.ToString());
		// All five flags must be true at the same time.
		if(drop1 && drop2 && drop3 && drop4 && drop5){
			starts.showResults();
		}
	}
}
