using UnityEngine;

public class CorrectLine : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Both handlers only log. Unity calls them when a 3D trigger is entered or left.
	/// </summary>
	void OnTriggerEnter (Collider col){
		Debug.Log("enter trigger");
	}
	void OnTriggerExit(Collider col){
		Debug.Log("exit trigger");
	}
}
