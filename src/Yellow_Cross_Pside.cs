/*
 * Spins this cross steadily in the positive z direction while it rises, with a 0.153 boost once
 * per frame while any finger touches.
 */
using UnityEngine;

public class Yellow_Cross_Pside : MonoBehaviour {
	private Vector3 vec3 = new Vector3 (2 ,-2 , -10);
	private Quaternion rot = Quaternion.identity;
	private Vector3 rotangle = new Vector3 (0, 0, 0);
	private float t = 0.153f;
	// Use this for initialization
	void Start () {
		transform.position = vec3;
	}
	
	// Update is called once per frame
	void Update () {
		// At 60 fps, 3 degrees per frame is 180 degrees a second.
		rotangle.z += 3f * (Time.deltaTime * 60);
		rot.eulerAngles = rotangle;
		vec3.y += 0.017f * (Time.deltaTime * 60);
		t = 0.153f;
		foreach(Touch t2 in Input.touches){
			if (t2.phase == TouchPhase.Began || t2.phase == TouchPhase.Moved || t2.phase == TouchPhase.Stationary) {
				vec3.y += t * (Time.deltaTime * 60);
				t = 0;
			}
		}
		transform.position = vec3;
		transform.rotation = rot;
	}
}
