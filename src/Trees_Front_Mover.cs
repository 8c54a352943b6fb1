/*
 * Pushes this rigidbody along its up axis at speed 1, or 10 while X or a touch is held before game
 * over. Once it climbs above y 30, it is wrapped back down by 57.25 units.
 */
using UnityEngine;

public class Trees_Front_Mover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<Rigidbody> ().velocity = transform.up;
		if (transform.position.y > 30) {
						// The wrap also resets x to 0 and keeps z.
						transform.position = new Vector3 (0, transform.position.y - 57.25f, transform.position.z);
		}
		if (dest_spidey.isGameOver() == false) {
			if (Input.GetKey(KeyCode.X)) {
				GetComponent<Rigidbody> ().velocity = transform.up * 10;
			}
			foreach (Touch t in Input.touches) { 
				if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved || t.phase == TouchPhase.Stationary) {
					GetComponent<Rigidbody> ().velocity = transform.up * 10;
				}
			}
		}
	}
}
