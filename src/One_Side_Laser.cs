/*
 * Rises from (0, -2), faster while touched; past y = 10 it sets Game_Controller.canSpawn once,
 * guarded by j, and past y = 25 it destroys itself.
 */
using UnityEngine;

public class One_Side_Laser : MonoBehaviour 
{
	int j;
	Vector3 vec3 = new Vector3(0f,-2f,-10f);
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
		if (vec3.y > 10f && j == 0)
		{
			Game_Controller.canSpawn = true;
			j = 1;
		}
		if (vec3.y > 25f)
		{
			Destroy(this.gameObject);
		}

		transform.position = vec3;
	}
}
