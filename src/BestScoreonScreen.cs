/*
 * Once the game is over, appends the saved best score to the label; init blocks repeats.
 */
using UnityEngine;

public class BestScoreonScreen : MonoBehaviour {

	public UnityEngine.UI.Text bestScore;
	int init;
	void Start () {
	
	}
	

	void Update () {
		if (init == 0 && dest_spidey.isGameOver ()) {
			bestScore.text = bestScore.text + " " + PlayerPrefs.GetInt("bestScore").ToString();
			init++;
		}
	}
}
