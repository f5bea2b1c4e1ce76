/*
 * Lets a word piece react to touch: pressing enlarges it by scaleFactor in x and y and plays its
 * clip and any child PlayAnimation, and releasing restores the scale from Start and stops the
 * animation.
 */
using UnityEngine;

public class TouchWordPiece : MonoBehaviour {

	public AudioClip clipToPlay;
	public float scaleFactor = 0.1f;
	private tk2dUIItem item;
	private Vector3 originalScale;
	private PlayAnimation anim;

	void OnEnable(){
		item = GetComponent<tk2dUIItem>();
		item.OnDown += ButtonDown;
		item.OnRelease += ButtonReleased;
	}



	// Use this for initialization
	void Start () {
		originalScale = gameObject.transform.localScale;
		anim = gameObject.GetComponentInChildren<PlayAnimation>();
	}

	// Update is called once per frame
	void Update () {
		
	}

	void ButtonDown(){
		gameObject.transform.localScale += new Vector3(scaleFactor, scaleFactor, 0f);
		// The shared clip is set even when null, but only played when a clip is set.
		RecordAndPlaySounds.ClipToPlay = clipToPlay;
		if(clipToPlay != null)
			RecordAndPlaySounds.PlayClip();
		if(anim != null)
			anim.PlayAnim();
	}
	
	void ButtonReleased(){
		// Restores the saved scale rather than subtracting, so the size comes back exactly even if
		// presses and releases do not pair up.
		gameObject.transform.localScale = originalScale;
		if(anim != null){
			anim.StopAnim();
		}
	}

	public void setClipToPlay(AudioClip newClipToPlay){
		clipToPlay = newClipToPlay;
	}

	public AudioClip getClipToPlay(){
		return clipToPlay;
	}

	void OnDisable(){
		item.OnDown -= ButtonDown;
		item.OnRelease -= ButtonReleased;
	}
}
