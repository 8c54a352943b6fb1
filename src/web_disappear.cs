using UnityEngine;

public class web_disappear : MonoBehaviour {
	int i;
	Vector3 vec3;

	// Update is called once per frame
	void Update () {
				// Moves the object to z 1 once after game over; i prevents repeats.
				if (dest_spidey.isGameOver () == true && i == 0) {
						vec3 = new Vector3 (transform.position.x, transform.position.y, 1);
						transform.position = vec3;
						i++;
				}
		}
}
