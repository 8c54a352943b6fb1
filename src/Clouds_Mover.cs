/*
 * Sets the rigidbody velocity along the object's right axis each frame, and once x passes below
 * -10 jumps it 28.5 units right at height 14.
 */
using UnityEngine;

public class Clouds_Mover : MonoBehaviour {

	public float speed;
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

		if (this.transform.position.x < -10) 
						this.transform.position = new Vector3 (this.transform.position.x + 28.5f, 14, this.transform.position.z);
			GetComponent<Rigidbody>().velocity = this.transform.right * speed;

		}
}
