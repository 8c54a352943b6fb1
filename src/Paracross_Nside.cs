/*
 * Starts at (-2, -6), turns -3 degrees per 60 Hz frame about z and rises 0.017 per frame, 0.17
 * while a touch is held; nothing here destroys it.
 */
using UnityEngine;

public class Paracross_Nside : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(-2f,-6f,-10f);
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3(0f,0f,0f);
	float t = 0.153f;
	void Start () 
	{
		transform.position = vec3;
	}
	
	
	void Update () 
	{
		rotangle.z -= 3f * (Time.deltaTime * 60);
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
