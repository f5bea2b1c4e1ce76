using UnityEngine;

public class AutoInitScript : Singleton<AutoInitScript> {

	public static AutoInitScript I {
		get {
			return (AutoInitScript)AutoInitScript.mInstance; 
		}
		set 
		{
			AutoInitScript.mInstance = value;
		}
	}

		void Awake ()
	{
	}
	public string demoType = "hori_icon";
	
	/// <summary>
	/// BackToMenuScript sets this to the current scene index minus one before loading scene 0.
	/// </summary>
	public int indexToLoad;
	void Start ()
	{
		
	}
	void Update(){
	}

}
