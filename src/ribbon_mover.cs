using UnityEngine;

public class ribbon_mover : MonoBehaviour {
	Vector3 rib = new Vector3 (3.3f, -30f, -11.5f);
	// Update is called once per frame
	void Update () {
		// Rises from y -30 at 0.25 per 60 fps frame and stops once y reaches 10.
		if (rib.y < 10) {
			rib.y += 0.25f * (Time.deltaTime * 60);
			transform.position = rib;
		}
	}
}
