using UnityEngine;

public class Spider_Main_Mover : MonoBehaviour {
	private Vector3 vec3 = new Vector3 (0, 10 , -1);
	// Use this for initialization
	void Start () {
		// Opening this screen resets the game counter, so the ad cycle restarts from zero.
		PlayerPrefs.SetInt ("noOfGames", 0);
	}
	
	// Update is called once per frame
	void Update () {
		// Slides down at 0.15 per 60 fps frame until y reaches 6.8, then stays.
		if (vec3.y > 6.8f) {
						vec3.y -= 0.15f * (Time.deltaTime * 60);
		} 
		transform.position = vec3;
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
