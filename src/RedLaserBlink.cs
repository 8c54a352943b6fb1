using UnityEngine;

public class RedLaserBlink : MonoBehaviour {
	private Vector3 vec3 = new Vector3 (0, 0, -10);
	private float t = 0.153f;
	// Use this for initialization
	void Start () {
		transform.position = vec3;
	}
	
	// Update is called once per frame
	void Update () {
		// Drift of 0.017 per 60 fps frame, about 1.02 units per second.
		vec3.y += 0.017f * (Time.deltaTime * 60);
		t = 0.153f;
		foreach(Touch t2 in Input.touches){
			if (t2.phase == TouchPhase.Began || t2.phase == TouchPhase.Moved || t2.phase == TouchPhase.Stationary) {
				vec3.y += t * (Time.deltaTime * 60);
				// t is zeroed after the first active touch, so several fingers add the boost only once.
				t = 0;
			}
		}
		if (vec3.y > 25) {
			Destroy(gameObject);
		}
		transform.position = vec3;
	}
}
