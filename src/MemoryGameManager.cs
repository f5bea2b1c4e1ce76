/*
 * Runs a memory pairs game over this object's child pieces. Start records each child's local
 * position, then loadLevel1 puts the pieces back, turns them face down, shuffles them through
 * ReArrange and sets eight pieces in play. turnWordPiece keeps the first turned piece; on the
 * second it blocks clicks, and after half a second it either hides both pieces when their getPiece
 * strings are equal or turns both back and costs a star. Results show when no pieces remain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MemoryGameManager : MonoBehaviour {

	private GameObject turnedPiece;
	/// <summary>
	/// Indexed by child order, so resetPositions relies on the children's order and count matching
	/// those seen in Start.
	/// </summary>
	private List<Vector3> piecesOriginalPositions = new List<Vector3>();
	public string bgSprite = string.Empty;
	private int piecesInGame;
	private bool blocked;
	private StarsManager starts;

	public void loadLevel1 (){
		resetPositions ();

		gameObject.GetComponent<ReArrange> ().ShufflePositions ();
		// Eight pieces make four pairs; each match subtracts 2.
		piecesInGame = 8;
	}

	void Start () {
		foreach (Transform child in transform) {
			piecesOriginalPositions.Add(child.localPosition);
		}
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
		loadLevel1();
	}
	
	void resetPositions(){
		List<Transform> list = new List<Transform>();
		foreach(Transform child in transform){
			list.Add(child);
		}

		for(int i = 0; i < list.Count; i++){
			list[i].localPosition = piecesOriginalPositions[i];
			list[i].GetComponent<tk2dSprite>().SetSprite(bgSprite);
		}
		// A piece left face up alone gets its click handler back.
		if(turnedPiece != null){
			turnedPiece.GetComponent<FlipWordPiece>().setFlipActive();
			turnedPiece = null;
		}
		blocked = false;
	}

	// Update is called once per frame
	void Update () {
	
	}

	public bool isBlocked(){
		return blocked;
	}

	public void turnWordPiece(GameObject piece){
		if(turnedPiece != null){
			// Stays true until the coroutine finishes, and FlipWordPiece ignores clicks while it
			// is set.
			blocked = true;
			// Pieces match by their piece string, not by object.
			if(turnedPiece.GetComponent<FlipWordPiece>().getPiece() == piece.GetComponent<FlipWordPiece>().getPiece()){
				StartCoroutine(waitSecondsRemove(piece));
			}else{
				StartCoroutine(waitSecondsUnflip(piece));
			}
		}else{
			turnedPiece = piece;
		}
	}

	public IEnumerator waitSecondsUnflip(GameObject piece){
		yield return new WaitForSeconds(0.5f);
		// unFlip also adds each piece's click handler back.
		turnedPiece.GetComponent<FlipWordPiece>().unFlip();
		turnedPiece=null;
		blocked = false;
		piece.GetComponent<FlipWordPiece>().unFlip();
		RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load ("Fail");
		RecordAndPlaySounds.PlayClip();
		starts.decreaseStars();
	}

	public IEnumerator waitSecondsRemove(GameObject piece){
		yield return new WaitForSeconds(0.5f);
		// Both pieces get their original sprite back before being hidden.
		turnedPiece.GetComponent<FlipWordPiece>().resetImage();
		turnedPiece.SetActive(false);
		piece.GetComponent<FlipWordPiece>().resetImage();
		piece.SetActive(false);
		turnedPiece=null;
		blocked = false;
		piecesInGame -= 2;
		RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load ("Success");
		RecordAndPlaySounds.PlayClip();
		Debug.Log (piecesInGame.ToString ());
		// Uses <= so results still show if the count passes zero.
		if (piecesInGame <= 0) {
			starts.showResults();
		}
	}
}
