/*
 * Moves its object upward while sweeping it between x = -3 and 3, rising faster while X is held or
 * the screen is touched, and destroys it above y = 30.
 */
using UnityEngine;

public class DTL_Nside : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(-3f,-4.5f,-10f);
	int k = 1;
	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}
	
	
	void Update () 
	{
		vec3.y += 0.017f * (Time.deltaTime * 60);
		vec3.x += 0.15f * k * (Time.deltaTime * 60);
		
		// Refilled every frame and zeroed after the first boost, so the key and any number of
		// touches add at most one extra 0.153 step.
		t = 0.153f;
		if (Input.GetKey(KeyCode.X))
		{
			vec3.y += t * (Time.deltaTime * 60);
			t = 0f;
		}
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) 
			{
				vec3.y += t * (Time.deltaTime * 60);
				t = 0f;
			}
		}
		if (vec3.y > 30f)
		{
			Destroy(this.gameObject);
		}
		if (vec3.x > 3f)
		{
			k = -1;
		}
		if (vec3.x < -3f)
		{
			k = 1;
		}
		transform.position = vec3;
	}
}
