/*
 * Starts at (2, -8), turns +3 degrees per 60 Hz frame about z and rises 0.017 per frame, or 0.17
 * while a touch is held.
 */
using UnityEngine;

public class Double_Paralell_Cross_Pside : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(2f,-8f,-10f);
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3(0f,0f,0f);
	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}
	
	
	void Update () 
	{
		// The angle accumulates in rotangle and is rebuilt into rot each frame, so the spin
		// carries on across frames.
		rotangle.z += 3f * (Time.deltaTime * 60);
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
		transform.position = vec3;
		transform.rotation = rot;
	}
}
