/*
 * Spins its object about z by +3.5 degrees per 60 Hz frame while moving it upward from (2.12, -2),
 * rising faster while any touch is held.
 */
using UnityEngine;

public class Double_Lazer_Two : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(2.12f,-2f,-10f);
	
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3(0f,0f,0f);
	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}
	
	
	void Update () 
	{
		rotangle.z += 3.5f * (Time.deltaTime * 60);
		rot.eulerAngles = rotangle;
		
		vec3.y += 0.017f * (Time.deltaTime * 60);

		// Reset every frame; the first held touch adds 0.153 and zeroes it, so extra fingers
		// change nothing.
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
		transform.rotation = rot;
	}
}
