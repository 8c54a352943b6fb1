/*
 * Moves its object up from (-2.5, -2) at 0.027 per 60 Hz frame while sliding it 0.2 per frame
 * sideways, first leftward; entering a Walls trigger reverses the slide and changes the z
 * rotation.
 */
using UnityEngine;

public class NtoZ : MonoBehaviour 
{
	Vector3 vec3 = new Vector3(-2.5f,-2f,-10f);
	int k = 1;
	int z = 1;
	float t = 0.153f;
	int xcv;
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3(0f,0f,0f);
	void Start () 
	{
		transform.position = vec3;
	}
	
	void Update () 
	{
		vec3.y += 0.027f * (Time.deltaTime * 60);
		vec3.x += z * -0.2f * (Time.deltaTime * 60);
		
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
	}
	
	void OnTriggerEnter(Collider G)
	{
		if (G.tag == "Walls")
		{
			k = k * -1;
			// xcv alternates: the first hit sets angle 0 and stores 90, the second sets 90 and
			// stores 0, and so on.
			rotangle.z = xcv;
			rot.eulerAngles = rotangle;
			transform.rotation = rot;
			z = z * -1;
			if (xcv == 0)
				xcv = 90;
			else
				xcv = 0;
		}
	}
}
