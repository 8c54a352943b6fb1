using UnityEngine;

public class Blink_One : MonoBehaviour {

	float t; //Value changes the time of swipe calibration. Greater value makes the Ship easier to control.
	Vector3 vec3 = new Vector3 (-2.5f, -2f, -10f);
	int k = 1;
	void Start () {
		transform.position = vec3;
	}
	
	
	void Update () {
		
		// Speeds are per 60 fps frame, scaled by deltaTime*60; e.g. 0.017 a frame is about 1 unit
		// a second.
		vec3.y += 0.017f * (Time.deltaTime * 60f); //Upward Vertical movement of Ship
		vec3.x -= 0.03f * k * (Time.deltaTime * 60f); //Horizontal Sway of Ship
		t = 0.153f;
		foreach (Touch touch in Input.touches) { //Touch Control Movement of the Ship 
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
				vec3.y += t * (Time.deltaTime * 60f); //Upward Vertical movement of the Ship
			 	// Zeroing t lets only the first held touch lift, so extra fingers add nothing.
			 	t = 0f;
			}
		}
		transform.position = vec3;
	}
	
	void OnTriggerEnter(Collider G) { //Checks for Collision so that Ship bounces horizontally
		if (G.tag == "Walls" || G.tag == "Center_Wall") {
			k = k * -1;
		}
	}
}
