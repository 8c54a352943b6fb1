/*
 * Plays the AudioSource on wake when playMusic is set, then pauses or resumes it whenever the
 * music flag changes.
 */
using UnityEngine;

public class Amusicscript : MonoBehaviour {
	/// <summary>
	/// i is 1 while playing and 0 after pausing, so each flag change triggers one call.
	/// </summary>
	int i = 1;
	void Awake () {
		if (Spider_Main_Instantiate.playMusic)
			this.gameObject.GetComponent<AudioSource>().Play ();
	}
	// Update is called once per frame
	void Update () {
		if (!Spider_Main_Instantiate.music && i == 1) {
			this.gameObject.GetComponent<AudioSource>().Pause ();
			i = 0;
				}

		if (Spider_Main_Instantiate.music && i == 0) {
			this.gameObject.GetComponent<AudioSource>().Play ();
			i = 1;
				} 
	}
}
