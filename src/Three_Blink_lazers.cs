using UnityEngine;

public class Three_Blink_lazers : MonoBehaviour {
	int j;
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
		// j is 0 by default, so Game_Controller.canSpawn gets set once when the set passes y 10.
		if (vec3.y > 10 && j == 0) {
				Game_Controller.canSpawn = true;
				j = 1;
		}
		// Destroyed above y 25.
		if (vec3.y > 25) {
			Destroy(gameObject);
		}
		transform.position = vec3;
	}
}
