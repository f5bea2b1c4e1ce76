/*
 * Plays, stops or rewinds the tk2dSpriteAnimator on the same object by clip name, fetching it in
 * OnEnable.
 */
using UnityEngine;

public class PlayAnimation : MonoBehaviour {

	private tk2dSpriteAnimator anim;
	public string clipName;

	// Use this for initialization
	private void OnEnable() {
		anim = GetComponent<tk2dSpriteAnimator>();
	}
			
	void Start () {

	}

	void Update () {
	
	}

	public void PlayAnim(){
		Debug.Log ("PlayAnim");
		 anim.Play(clipName);
	}

	public void StopAnim(){
		anim.StopAndResetFrame();
	}

	public void setClipName(string clip){
		clipName = clip;
	}

	public void ResetAnim(){
		if(anim != null){
			// Skipped if no animator was found; it rewinds to frame 1, not 0.
			anim.SetFrame(1);
		}
	}
}
