/*
 * Destroys its object on the first frame dest_spidey.isGameOver() returns true.
 */
using UnityEngine;

public class DestroyOnGameOver : MonoBehaviour 
{
	
	void Update () 
	{
		if (dest_spidey.isGameOver())
		{
			Destroy(this.gameObject);
		}
	}
}
