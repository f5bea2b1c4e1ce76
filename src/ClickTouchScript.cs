using UnityEngine;

public class ClickTouchScript : MonoBehaviour
{
	
	private Vector2 downPos, upPos;
	
     public ClickTouchScript()
     {
     }

		// Use this for initialization
		void Start ()
    {
     
		}
 
		// Update is called once per frame
		void Update ()
    {
   
		}
		
		void OnMouseDown ()
	{
		downPos = Input.mousePosition;
	}
		void OnMouseUp ()
	{
		
		upPos = Input.mousePosition;
		//if clicked on the arrows, move left or right.
		// check if this item is the current one, then dispatch click
		if (LevelMenu2D.I.isMoving) {
			// Releases that arrive while the menu is scrolling are dropped.
			return;
		}
		// Unbounded menu: arrows step, a still tap on the centred item opens it, and any other
		// release scrolls to this item.
		if (!LevelMenu2D.I.isBounded) {
			if (LevelMenu2D.I.showNextBackButtons && this.name.Equals(LevelMenu2D.I.nextButtonObject.name)) {
				LevelMenu2D.I.gotoNextItem ();
			} else if (LevelMenu2D.I.showNextBackButtons && this.name.Equals(LevelMenu2D.I.backButtonObject.name)) {
				LevelMenu2D.I.gotoBackItem ();
			} else if(LevelMenu2D.I.CurrentItem == LevelMenu2D.I.indexOf(this.gameObject) && (upPos == downPos))
			{
				LevelMenu2D.I.dispatchCurrentItemClick(LevelMenu2D.I.CurrentItem, this.gameObject);
			}
			else {
				LevelMenu2D.I.gotoItem (this.gameObject);
			}
		} else {
			// Bounded menu: any still tap opens this item. Positions must match exactly, so a
			// release one pixel away counts as a drag.
			if (upPos == downPos) {
				LevelMenu2D.I.dispatchCurrentItemClick(LevelMenu2D.I.indexOf(this.gameObject), this.gameObject);
			}
		}
	}
}
