/*
 * When a dragged item is released, asks each object tagged Droppable, through EqualDrop.drop,
 * whether it accepts the item. The first zone that returns 1 ends the search, calls
 * removeComponent on the sender's ResetPosition and plays Success. The item is sent back whenever
 * a ResetPosition is still found, and if no zone accepted it, Fail plays and a star is lost. Every
 * zone's stored droppable is cleared at the end.
 */
using UnityEngine;

public class DropZone : MonoBehaviour {

	private StarsManager starts;

	// Use this for initialization
	void Start () {
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}

	void GetBounds (tk2dUIItem sender){
		int i = 0;
		bool found = false;

		GameObject[] droppables = GameObject.FindGameObjectsWithTag("Droppable");
		foreach(GameObject go in droppables){
			EqualDrop drop = go.GetComponent<EqualDrop>();
			i = drop.drop(sender);
			if(i == 1){
				found = true;
				sender.gameObject.GetComponent<ResetPosition>().removeComponent();
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load ("Success");
				RecordAndPlaySounds.PlayClip();
				break;
			}
		}
		if(sender.gameObject.GetComponent<ResetPosition>() != null){
			sender.gameObject.GetComponent<ResetPosition>().resetPosition();
		}

		if(!found){
			RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load ("Fail");
			RecordAndPlaySounds.PlayClip();
			starts.decreaseStars();
		}

		foreach(GameObject go in droppables){
			go.GetComponent<EqualDrop>().clearDroppable();
		}
	}
}
