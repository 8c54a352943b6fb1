/*
 * Raises this laser each frame, with a 0.153 boost once per frame while any finger touches. It is
 * destroyed above y 25 and sets Game_Controller.canSpawn once above y 10.
 */
using UnityEngine;

public class parallel_lazer : MonoBehaviour {
	/// <summary>
	/// j stops canSpawn from being set again on later frames.
	/// </summary>
	int j = 0;
	private Vector3 vec3 = new Vector3 (0, -2 , -10);
	private float t = 0.153f;
	// Use this for initialization
	void Start () {
		transform.position = vec3;
	}
	
	// Update is called once per frame
	void Update () {
		vec3.y += 0.017f * (Time.deltaTime * 60);
		t = 0.153f;
		foreach(Touch t2 in Input.touches){
			if (t2.phase == TouchPhase.Began || t2.phase == TouchPhase.Moved || t2.phase == TouchPhase.Stationary) {
				vec3.y += t * (Time.deltaTime * 60);
				t = 0;
			}
		}
		if (vec3.y > 25) {
			Destroy(gameObject);
		}
		transform.position = vec3;
		if (vec3.y > 10 && j == 0) {
			Game_Controller.canSpawn = true;
			j = 1;
		}
	}
}
