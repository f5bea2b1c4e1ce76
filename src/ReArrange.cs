/*
 * Shuffles the local positions among this object's active children, then moves each child and
 * passes its new position to its ResetPosition. Inactive children are left where they are.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ReArrange : MonoBehaviour {

	private List<Transform> getAllChildren(){
		List<Transform> children = new List<Transform>();
		foreach (Transform child in transform) {
			if(child.gameObject.activeSelf){
				children.Add(child);
			}
		}
		return children;
	}

	/// <summary>
	/// Fisher–Yates swap from the end: with 3 items, index 2 swaps with a random index from 0 to 2,
	/// then index 1 swaps with index 0 or 1.
	/// </summary>
	private void Shuffle(List<Vector3> list){
		int n = list.Count;
		System.Random rnd = new System.Random();
		while(n > 1){
			// Next's upper bound is exclusive, so k is already below n and the % n leaves it
			// unchanged.
			int k = (rnd.Next(0, n) % n);
			n--;
			Vector3 temp = list[k];
			list[k] = list[n];
			list[n] = temp;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ShufflePositions(){
		List<Transform> children = getAllChildren();
		List<Vector3> positions = new List<Vector3>();
		foreach (Transform child in children) {
			positions.Add(child.localPosition);
		}
		Shuffle(positions);
		for(int i = 0; i < children.Count; i++){
			children[i].localPosition = positions[i];
			// Every active child needs a ResetPosition component.
			children[i].GetComponent<ResetPosition>().changeInitialPosition(positions[i]);
		}
	}
}
