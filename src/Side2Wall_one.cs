/*
 * Drives an obstacle that rises while sweeping between x -3 and 3 and spinning. X or a touch adds
 * the usual once-per-frame boost, and the obstacle is destroyed above y 30.
 */
using UnityEngine;

public class Side2Wall_one : MonoBehaviour {
	private Vector3 vec3 = new Vector3 (-1.5f, -5 , -10);
	/// <summary>
	/// Here k = 1 lowers both x and the z angle, so the sweep starts leftward from -1.5; the signs
	/// are mirrored against the other side.
	/// </summary>
	private int k = 1;
	private float t = 0.153f;
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3 (0, 0 , 0);
	// Use this for initialization
	void Start () {
		transform.position = vec3;
	}
	
	// Update is called once per frame
	void Update () {
		// do something for rotation
		rotangle.z -= 7.9f * k * (Time.deltaTime * 60);
		vec3.y += 0.017f * (Time.deltaTime * 60);	
		vec3.x -= 0.1f * k * (Time.deltaTime * 60);
		t = 0.153f;
		rot.eulerAngles = rotangle;
		if(Input.GetKey(KeyCode.X)){
			vec3.y += t * (Time.deltaTime * 60);
			t = 0;
		}
		foreach (Touch t2 in Input.touches) {
			if (t2.phase == TouchPhase.Began || t2.phase == TouchPhase.Moved || t2.phase == TouchPhase.Stationary) {
				vec3.y += t * (Time.deltaTime * 60);
				t = 0;
			}
		}
		if (vec3.y > 30) {
			Destroy(gameObject);
		}
		// The bound is checked after the move, so x can overshoot 3 or -3 by one step before
		// turning.
		if (vec3.x > 3.0f) {
			k = 1;		
		} else if (vec3.x < -3.0f) {
			k = -1;		
		}
		transform.position = vec3;
		transform.rotation = rot;
	}
}
