/*
 * Sets Game_Controller.canSpawn once, when its object first rises above y = 10.
 */
using UnityEngine;

public class InitiateNextLaser : MonoBehaviour 
{
	int j;
	void Start () 
	{
	
	}
	
	
	void Update () 
	{
		if (this.transform.position.y > 10f && j == 0)
		{
			Game_Controller.canSpawn = true;
			j = 1;
		}
	}
}
