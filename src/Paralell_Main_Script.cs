/*
 * Moves this object up each frame, faster while X or a touch is held, and destroys it once y
 * passes 25.
 */
using UnityEngine;

public class Paralell_Main_Script : MonoBehaviour {
	private Vector3 vec3 = new Vector3 (0, 0 , -10);
	private float t = 0.153f;
	// Use this for initialization
	void Start () {
		transform.position = vec3;
	}
	
	// Update is called once per frame
	void Update () {
		vec3.y += 0.017f * (Time.deltaTime * 60);
		t = 0.153f;
		// t is zeroed after use, so X and touches together add the 0.153 boost only once per
		// frame.
		if(Input.GetKey(KeyCode.X)){
			vec3.y += t * (Time.deltaTime * 60);
			t = 0;
		}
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
	}
}
