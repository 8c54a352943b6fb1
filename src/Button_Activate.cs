using UnityEngine;
using System.Collections;

public class Button_Activate : MonoBehaviour {
	public static bool buttonsActive;  // Value that shows if restart and main menu buttons should be shown or not
	public static bool gameEnded;	// Value that shows if Game Ended
	public GameObject Music;

	// Use this for initialization
	void Start () {
		StartCoroutine(ActivateButtons());	
	}

	/// <summary>
	/// Game-over state is read once at start. Music spawns 1 s later and the buttons are enabled 2
	/// s after that.
	/// </summary>
	IEnumerator ActivateButtons()
		
	{			
		gameEnded = dest_spidey.isGameOver();
		yield return new WaitForSeconds(1f);		
		if (gameEnded) {
			Instantiate (Music);
			yield return new WaitForSeconds(2f);	
			buttonsActive = dest_spidey.button_active();
		}
	}
}
