/*
 * When its tk2dUIItem is pressed, it pushes every object tagged Draggable to z -1 and moves this
 * object to z -3, lower than all of them.
 */
using UnityEngine;

public class BringToFront : MonoBehaviour
{
	private tk2dUIItem item;
	private Vector3 beforeScaling;
	public AudioClip clipToPlay;
	// Use this for initialization
	void OnEnable() {
		item = GetComponent<tk2dUIItem>();
			
		// The handler is added here and removed in OnDisable, so re-enabling does not stack
		// handlers.
		item.OnDown += ButtonDown;
	}
	void Start ()
    {
     
	}
	
	// Update is called once per frame
	void Update ()
    {
  
	}
	

	void ButtonDown(){
		
		GameObject[] items;
		items = GameObject.FindGameObjectsWithTag("Draggable");
		foreach(GameObject i in items)
		{
			i.transform.localPosition = new Vector3(i.transform.localPosition.x, i.transform.localPosition.y, -1f);
		}
		
	
		
		this.gameObject.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -3f);
	
	}
	void OnDisable ()
	{
		item.OnDown -= ButtonDown;
	}
}
