/*
 * Counts the correct figures found in one exercise and asks StarsManager to show the result when
 * the count reaches numberOfFigures; on the object named exercise4, Start also shuffles positions.
 */
using UnityEngine;
using System;

public class SelectCorrectManager : MonoBehaviour {

	private int numberOfFoundFigures;
	private StarsManager starts;
	public int numberOfFigures = 2;

	// Use this for initialization
	void Start () {
		if(gameObject.name.CompareTo("exercise4") == 0){
			GameObject.Find("ToShuffle").GetComponent<ReArrange>().ShufflePositions();
		}
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void figureClicked(){
		numberOfFoundFigures = numberOfFoundFigures + 1;
		// Equality rather than >=, so results show when the count hits numberOfFigures exactly;
		// setNumberOfFoundFigures resets the count for a replay.
		if(numberOfFoundFigures == numberOfFigures){
			starts.showResults();
		}
	}

	public void setNumberOfFoundFigures(int i){
		numberOfFoundFigures = i;
	}
}
