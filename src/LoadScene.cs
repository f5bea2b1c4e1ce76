/*
 * Button that loads the scene named levelScene when clicked.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {

	private tk2dUIItem item;
	public string levelScene;

	private void OnEnable() {
		item = GetComponent<tk2dUIItem>();
		item.OnClick += Clicked;
	}

	// Use this for initialization
	void Start () {
	 	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Clicked(){
		// In any scene other than "SceneMenu" and "About", deleteLines is called on the Draw
		// component of "tk2dCamera" before loading.
		if(Application.loadedLevelName.CompareTo("SceneMenu") != 0 && Application.loadedLevelName.CompareTo("About") != 0){
			GameObject.Find ("tk2dCamera").GetComponent<Draw>().deleteLines();
		}
		Application.LoadLevel(levelScene);
	}


	private void OnDisable() {
		item.OnClick -= Clicked;
	}
}
