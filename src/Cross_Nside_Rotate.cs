/*
 * Spins a cross while it drifts up and sways sideways, reversing spin and sway on Walls triggers.
 * Held touches add an upward boost, and the cross is destroyed above y 25.
 */
using UnityEngine;

public class Cross_Nside_Rotate : MonoBehaviour {

	Vector3 vec3 = new Vector3 (-2.5f, -2f, -10f);
	int k = 1;
	float t = 0.153f;
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3 (0f, 0f, 0f);

	void Start () {
		transform.position = vec3;
	}
	
	
	void Update () {

		
		// Steps are scaled by Time.deltaTime*60 so they stay per-frame at 60 fps; at 30 fps they
		// double.
		rotangle.z -= 5f * k * (Time.deltaTime * 60f); //Anti-Clockwise rotation of Cross
		vec3.y += 0.017f * (Time.deltaTime * 60f); //Upward Vertical movement of Cross
		vec3.x += 0.1f * k * (Time.deltaTime * 60f); //Horizontal Sway of Cross
		t = 0.153f; 
		rot.eulerAngles = rotangle;
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary) {
				vec3.y += t * (Time.deltaTime * 60f);
			 	// Zeroing t means several held fingers still add only one boost per frame.
			 	t = 0f;
			}
		}
		if (vec3.y > 25f) {
			Destroy (gameObject);		
		}
		transform.position = vec3; 
		transform.rotation = rot;
		
	}

	void OnTriggerEnter(Collider G) {
		if (G.tag == "Walls")
		{
			k = k * -1;
		
		}
		
		
	}	
}	
