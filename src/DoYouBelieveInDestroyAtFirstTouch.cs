/*
 * Waits for the X key or any active touch, then sets Game_Controller.startGame so spawning can
 * begin and destroys its own object.
 */
using UnityEngine;

public class DoYouBelieveInDestroyAtFirstTouch : MonoBehaviour 
{
	void Start () 
	{
		if (Input.GetKey(KeyCode.X))
		{
			Game_Controller.startGame = true;
			Destroy(this.gameObject);
		}
		foreach (Touch touch in Input.touches) 
		{
			// Began, Moved and Stationary all count, so only a lifting finger or a cancelled touch
			// is ignored.
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) 
			{
				Game_Controller.startGame = true;
				Destroy(this.gameObject);
			}
		}
	}
	
	void Update () 
	{
		if (Input.GetKey(KeyCode.X))
		{
			Game_Controller.startGame = true;
			Destroy(this.gameObject);
		}
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) 
			{
				Game_Controller.startGame = true;
				Destroy(this.gameObject);
			}
		}
	}
}
