/*
 * Rises from (1.5, -2) while drifting 0.07 per 60 Hz frame, first rightward, faster upward while
 * touched; entering an Inner_Walls or Center_Wall trigger flips the drift.
 */
using UnityEngine;

public class Paralell_Laser_Pside : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(1.5f,-2f,-10f);
	int k = 1;
	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}
	
	
	void Update () 
	{
		vec3.y += 0.017f * (Time.deltaTime * 60);
		vec3.x += 0.07f * k * (Time.deltaTime * 60);

		t = 0.153f;
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) 
			{
				vec3.y += t * (Time.deltaTime * 60);
				t = 0f;
			}
		}
		transform.position = vec3;
	}
	
	void OnTriggerEnter(Collider G)
	{
		// Any other tag leaves k unchanged.
		if (G.tag == "Inner_Walls" || G.tag == "Center_Wall")
		{
			k = k * -1;
		}
	}
}
