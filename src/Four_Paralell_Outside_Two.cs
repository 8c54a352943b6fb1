/*
 * Rises from (1.5, -2) while drifting sideways 0.03 per 60 Hz frame, faster upward while touched;
 * entering an Inner_Walls or Center_Wall trigger reverses the drift.
 */
using UnityEngine;

public class Four_Paralell_Outside_Two : MonoBehaviour 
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
		// With k = 1 the object first drifts right, toward positive x.
		vec3.x += 0.03f * k * (Time.deltaTime * 60);
		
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
		if (G.tag == "Inner_Walls" || G.tag == "Center_Wall")
		{
			k = k * -1;
		}
	}
}
