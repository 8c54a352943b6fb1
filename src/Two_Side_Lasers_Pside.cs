/*
 * Rises, with the usual once-per-frame boost for X or a touch, while sweeping between x -3 and 3
 * at 0.15 per frame.
 */
using UnityEngine;

public class Two_Side_Lasers_Pside : MonoBehaviour {
	Vector3 vec3 = new Vector3 (3f, -2.5f, -10f);
	/// <summary>
	/// k = -1 starts the sweep leftward from x 3; the bounds below flip it at either edge.
	/// </summary>
	int k = -1;
	float t = 0.153f;
	// Use this for initialization
	void Start () {
		transform.position = vec3;
	}
	
	// Update is called once per frame
	void Update () {
		vec3.y += 0.017f * (Time.deltaTime * 60);
		vec3.x += 0.15f * k * (Time.deltaTime * 60);
		t = 0.153f;
		if (Input.GetKey (KeyCode.X)) {
			vec3.y += t * (Time.deltaTime * 60);
			t = 0;
		}
		foreach (Touch t2 in Input.touches) {
			if (t2.phase == TouchPhase.Began || t2.phase == TouchPhase.Moved || t2.phase == TouchPhase.Stationary) {
				vec3.y += t  * (Time.deltaTime * 60);
				t = 0;
			}
		}
		if (vec3.x > 3) {
			k = -1;		
		} else if (vec3.x < -3) {
			k = 1;		
		}
		transform.position = vec3;
	}
}
