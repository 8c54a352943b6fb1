using UnityEngine;
using UnityEngine.UI;

public class ScoreOnScreen : MonoBehaviour {
	public Text currentScore;
	int init = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// init makes the score get appended once, not every frame after game over.
		if (init == 0 && dest_spidey.isGameOver () == true) {
				currentScore.text = currentScore.text + " " + ((int)dest_spidey.getScore ()).ToString ();
				init++;
		}
	}
}
