using UnityEngine;
using System.Collections;

public class Button_Activate : MonoBehaviour {
	public static bool y;  // Value that shows if restart and main menu buttons should be shown or not
	public static bool z;	// Value that shows if Game Ended
	public GameObject Music;

	// Use this for initialization
	void Start () {
		StartCoroutine(Example());	
	}

	/// <summary>
	/// Game-over state is read once at start. Music spawns 1 s later and the buttons are enabled 2
	/// s after that.
	/// </summary>
	IEnumerator Example()
		
	{			
		z = dest_spidey.isGameOver();
		yield return new WaitForSeconds(1f);		
		if (z) {
			Instantiate (Music);
			yield return new WaitForSeconds(2f);	
			y = dest_spidey.button_active();
		}
	}
}
