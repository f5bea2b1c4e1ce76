using UnityEngine;

public class AndroidExit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Escape, the Android back key, quits from SceneMenu and goes to SceneMenu from any other
		// scene.
		if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName.CompareTo("SceneMenu")==0)
		{
			Application.Quit();
		}
		else
		if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName.CompareTo("SceneMenu")!=0)
		{
			Application.LoadLevel("SceneMenu");
		}
	}
}
