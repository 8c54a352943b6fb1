/*
 * Moves its object upward from (3, -5) while sweeping it between x = -3 and 3, first leftward; X
 * or a touch speeds the climb, and nothing here destroys it.
 */
using UnityEngine;

public class DTL_Pside : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(3f,-5f,-10f);
	int k = -1;
	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}
	
	void Update () 
	{
		vec3.y += 0.017f * (Time.deltaTime * 60);
		vec3.x += 0.15f * k * (Time.deltaTime * 60);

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
		// The direction flips only after x has passed a bound, so x can go past 3 or -3 by up to
		// one 0.15 step.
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
