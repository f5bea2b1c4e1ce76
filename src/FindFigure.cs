using UnityEngine;

public class FindFigure : MonoBehaviour {

	public string[] sounds = new string[5];

	private int currentIndex;
	private string currentSound = string.Empty;

	private StarsManager starts;

	/// <summary>
	/// Fisher–Yates shuffle. Next(0, n) already returns 0..n-1.
	/// </summary>
	void shuffleSound(){
		int n = sounds.Length;
		System.Random rnd = new System.Random();
		while(n > 1){
			int k = (rnd.Next(0, n) % n);
			n--;
			string temp = sounds[k];
			sounds[k] = sounds[n];
			sounds[n] = temp;
		}
	}

	// Use this for initialization
	void Start () {
		starts = GameObject.Find("exercices").GetComponent<StarsManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The order is reshuffled on every call and the first sound, at index 0, is played.
	/// </summary>
	public void PlayFirstSound(){
		shuffleSound();
		// The arrows call this before ResetGames sets the index, so it starts from the first sound here.
		currentIndex = 0;
		currentSound = sounds[currentIndex];
		RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (currentSound);
		RecordAndPlaySounds.PlayClip();
	}

	/// <summary>
	/// A correct click returns true. A wrong one plays Fail, costs one star and keeps the same
	/// target sound.
	/// </summary>
	public bool validateClicked(string name){
		if(name == currentSound){
			// Index 4 is the last, so this assumes exactly five sounds.
			if(currentIndex == 4){
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load ("Success");
				RecordAndPlaySounds.PlayClip();
				starts.showResults();
			}else{
				currentIndex++;
				currentSound = sounds[currentIndex];
				RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load (currentSound);
				RecordAndPlaySounds.PlayClip();
			}
			return true;
		}else{
			RecordAndPlaySounds.ClipToPlay = (AudioClip)Resources.Load ("Fail");
			RecordAndPlaySounds.PlayClip();
			starts.decreaseStars();
			return false;
		}
	}

	public void setCurrentIndex(int i){
		currentIndex = i;
		currentSound = sounds[currentIndex];
	}
}
