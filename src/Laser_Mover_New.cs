/*
 * Moves an already placed obstacle upward from its spawn point, faster while touched, spinning it
 * about z, and destroys it above y = 25.
 */
using UnityEngine;

public class Laser_Mover_New : MonoBehaviour 
{
	Vector3 vec3;
	int i = 1;
	float t = 0.153f;
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3(0f,0f,0f);
	void Start () 
	{
		vec3 = transform.position;
		// The side sets the spin sense: spawned at x = -2.11, i = -1 and the angle falls 3.5
		// degrees per 60 Hz frame; at zero or to the right it rises.
		if (vec3.x < 0f)
		{
			i = -1;
		}
	}
	
	
	void Update () 
	{
		rotangle.z += 3.5f * i * (Time.deltaTime * 60);
		rot.eulerAngles = rotangle;
		vec3.y += 0.017f * (Time.deltaTime * 60);
		
		t = 0.153f;
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) 
			{
				vec3.y += t * (Time.deltaTime * 60);
				t = 0f;
			}
		}
		if (vec3.y > 25f)
		{
			Destroy(this.gameObject);
		}
		
		transform.position = vec3;
		transform.rotation = rot;
	}
}
