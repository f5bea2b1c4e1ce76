using UnityEngine;

public class BackToMenuScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
     
	}
	
	// Update is called once per frame
	void Update ()
    {
      
	}
	 void OnMouseUp ()
	{
		// From scene 3 this stores 2. It is set before scene 0 loads.
		AutoInitScript.I.indexToLoad = Application.loadedLevel - 1;
		Application.LoadLevel(0);
	}
}
