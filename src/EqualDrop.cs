using UnityEngine;

public class EqualDrop : MonoBehaviour {

	//1 2 3 4 5
	public int dropNumber;

	private GameObject droppable;
	private ManageEqualDrops dropsManager;

	private bool dropEnabled = true;

	// Use this for initialization
	void Start () {
		dropsManager = gameObject.GetComponentInParent<ManageEqualDrops>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void enableDrop(){
		dropEnabled = true;
	}

	/// <summary>
	/// Only the first collider to enter is kept, and only while the zone is empty and enabled.
	/// Later overlaps are ignored until that object exits or a clear.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if(!droppable && dropEnabled){
			droppable = col.gameObject;
		}
	}

	/// <summary>
	/// Only the stored object's own exit clears it; a different collider leaving keeps it.
	/// </summary>
	void OnTriggerExit(Collider col) {
    	if(col.gameObject == droppable) droppable = null;
	}

	public void clearDroppable(){
		droppable = null;
	}

	public void changeSprite(GameObject toChange, string newSprite){
		tk2dSprite sprite = toChange.GetComponent<tk2dSprite>();
		sprite.SetSprite(newSprite);
	}

	/// <summary>
	/// Returns 1 when the drop is accepted and 0 otherwise. A match on the shared droppableName
	/// counts down the manager. A match on this zone's own name sets flag dropNumber. Either way
	/// the zone then disables itself.
	/// </summary>
	public int drop(tk2dUIItem sender){
		if(droppable && droppable.name == dropsManager.getDroppableName() && dropsManager.getDroppableName() == sender.gameObject.name){
			changeSprite(this.gameObject, dropsManager.getDroppableName());
			droppable = null;
			dropsManager.setDrop();
			dropEnabled = false;
			return 1;
		}else if(droppable && droppable.name == dropsManager.getObjectName(dropNumber) && sender.gameObject.name == droppable.name){
			changeSprite(this.gameObject, dropsManager.getObjectName(dropNumber));
			droppable = null;
			dropsManager.setDrop(dropNumber, true);
			dropEnabled = false;
			return 1;
		}
		return 0;
	}



}
