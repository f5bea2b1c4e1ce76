/*
 * A memory-game piece that turns over with a horizontal squash animation. A click is ignored while
 * the MemoryGameManager on "ToShuffle" is blocked; otherwise the piece flips and reports itself to
 * that manager. Update shrinks the x scale to zero, swaps the sprite to the flip or original name,
 * then grows it back to the width stored in Start. The click handler is removed by flip and added
 * again by unFlip or setFlipActive.
 */
using UnityEngine;

public class FlipWordPiece : MonoBehaviour {

	private tk2dSprite originalSprite;
	public string flipSpriteName;
	public string originalSpriteName;
	public AudioClip clipToPlay;
	private bool flipping;
	private bool scaleDown;
	private bool toOriginal;
	public string piece;
	private tk2dUIItem item;
	/// <summary>
	/// Width captured in Start; the grow phase stops at and snaps to this value.
	/// </summary>
	private float xScale;
	// Use this for initialization

	private void OnEnable() {
		item = GetComponent<tk2dUIItem>();
		item.OnClick += Clicked;
	}
	
	void Start () {
		originalSprite = gameObject.GetComponent<tk2dSprite>();
		xScale = originalSprite.transform.localScale.x;
	}

	void changeImage(string spriteName){
		var spriteManager = gameObject.GetComponent<tk2dSprite>();
		spriteManager.SetSprite(spriteManager.GetSpriteIdByName(spriteName));	
	}
	
	// Update is called once per frame
	void Update () {
		if(flipping){
			if(scaleDown){
				// Fixed step per frame, not scaled by time: with a width of 1 the shrink takes
				// about ten frames.
				originalSprite.transform.localScale = new Vector3(originalSprite.transform.localScale.x - 0.1f, originalSprite.transform.localScale.y, originalSprite.transform.localScale.z);
				// The sprite changes at the narrowest point, where the swap is hardly visible.
				if(this.gameObject.GetComponent<tk2dSprite>().transform.localScale.x <= 0){
					scaleDown = false;
					if(!toOriginal){
						changeImage(flipSpriteName);
					}else{
						changeImage(originalSpriteName);
						// Cleared so that the next flip shows the flip sprite again.
						toOriginal = false;
					}
				}
			}else{
				originalSprite.transform.localScale = new Vector3(originalSprite.transform.localScale.x + 0.1f, originalSprite.transform.localScale.y, originalSprite.transform.localScale.z);
				if(this.gameObject.GetComponent<tk2dSprite>().transform.localScale.x >= xScale){
					// Steps of 0.1 can pass the target, so the scale is set back to exactly
					// xScale.
					originalSprite.transform.localScale = new Vector3(xScale, originalSprite.transform.localScale.y, originalSprite.transform.localScale.z);
					flipping = false;
				}
			}
		}
	}

	public void setClipToPlay(AudioClip newClipToPlay){
		clipToPlay = newClipToPlay;
	}

	public void flip(){
		flipping = true;
		scaleDown = true;
		// Stops a face-up piece from flipping again or being reported twice.
		item.OnClick -= Clicked;
	}

	public void unFlip(){
		flipping = true;
		scaleDown = true;
		toOriginal = true;
		setFlipActive();
	}

	public void resetImage(){
		changeImage(originalSpriteName);
	}

	public void setFlipSpriteName(string sprite){
		flipSpriteName = sprite;
	}

	public void setOriginalSpriteName(string sprite){
		originalSpriteName = sprite;
	}

	public void setFlipActive(){
		item.OnClick += Clicked;
	}
	
	public void setPiece(string _piece){
		piece = _piece;
	}

	public string getPiece(){
		return piece;
	}

	void Clicked(){
		if(!GameObject.Find("ToShuffle").GetComponent<MemoryGameManager>().isBlocked()){
			flip();
			// flip runs first, so the handler is already removed when the manager decides on the
			// pair.
			GameObject.Find("ToShuffle").GetComponent<MemoryGameManager>().turnWordPiece(this.gameObject);
		}
	}
	
	
	private void OnDisable() {
		// Pairs with the subscription made in OnEnable.
		item.OnClick -= Clicked;
	}
}
