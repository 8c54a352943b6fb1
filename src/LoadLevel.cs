/*
 * Both buttons act only while Button_Activate.buttonsActive is true, calling dest_spidey.reStart()
 * before loading the Game or Main Screen scene.
 */
using UnityEngine;

public class LoadLevel : MonoBehaviour 
{
	public bool x;

	public void ReLoad()
	{
		x = Button_Activate.buttonsActive;
			if (x == true)
			{
			dest_spidey.reStart();
				Application.LoadLevel("Game");
			}
		
	}
	public void Home()
	{
		x = Button_Activate.buttonsActive;
		if (x == true)
		{
			dest_spidey.reStart();
			Application.LoadLevel("Main Screen");
		}
		
	}
}
