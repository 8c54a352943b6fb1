/*
 * Moves its object upward from (0, 0), 0.017 per 60 Hz frame or 0.17 while a touch is held, and
 * destroys it once above y = 30.
 */
using UnityEngine;

public class Movement : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(0f,0f,-10f);

	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}

	void Update () 
	{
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
		if (vec3.y > 30f)
		{
			Destroy(this.gameObject);
		}
	
		transform.position = vec3;
	}
}
