using UnityEngine;

public class ColorSwitcherScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
     
	}
	
	// Update is called once per frame
	void Update ()
    {
   
	}
	/// <summary>
	/// Hover tints red over 0.2 s, and leaving fades back to white.
	/// </summary>
	void OnMouseEnter ()
	{
		iTween.ColorTo(gameObject,Color.red,0.2f);

	}
	void OnMouseExit ()
	{
		iTween.ColorTo(gameObject,Color.white,0.2f);
	}
}
