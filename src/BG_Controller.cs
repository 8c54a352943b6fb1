/*
 * Builds a random background at scene start by picking one of five themes and one of three spider
 * prefabs, then instantiating that theme's mountains and three sprite prefabs. The music prefab is
 * spawned only when the game is not over and music is on.
 */
using UnityEngine;

public class BG_Controller : MonoBehaviour {
	
	/// <summary>
	/// Themes take sprite indices 0–2, 3–5, 9–11 and 12–14, and themes 3 and 4 share 12–14.
	/// </summary>
	public GameObject[] sprites = new GameObject[15];
	public GameObject[] Spider = new GameObject[3];
	public GameObject Normal_Mountains;
	public GameObject Night_Mountains;
	public GameObject Yellow_Mountains;
	public GameObject Green_Mountains;
	public GameObject Music;
	public GameObject Summer_Mountains;

	int spider;
	public static int theme;
	
	void Start () {

		if (!dest_spidey.isGameOver () && Spider_Main_Instantiate.music)
			Instantiate (Music);

		// Theme is 0 to 4 because the int max of Random.Range is exclusive. It is static, so other
		// scripts can read it.
		theme = Random.Range (0, 5);
		spider = Random.Range (0,3);
		// Theme 1 always uses Spider[0]; for example, rolling theme 1 and spider 2 still
		// instantiates Spider[0].
		if (theme == 1)
						spider = 0;                    
		Instantiate (Spider [spider]);

		// Every value Random.Range(0, 5) can return has a case, so one mountain set is always
		// created.
		switch (theme) {
		case 0:
			Instantiate (Normal_Mountains);
			Instantiate (sprites [0]);
			Instantiate (sprites [1]);
			Instantiate (sprites [2]);
			break;
		case 1:
			Instantiate (Night_Mountains);
			Instantiate (sprites [3]);
			Instantiate (sprites [4]);
			Instantiate (sprites [5]);
			break;
		case 2:
			Instantiate (Summer_Mountains);
			Instantiate (sprites [9]);
			Instantiate (sprites [10]);
			Instantiate (sprites [11]);
			break;
		case 3:
			Instantiate (Yellow_Mountains);
			Instantiate (sprites [12]);
			Instantiate (sprites [13]);
			Instantiate (sprites [14]);
			break;
		case 4:
			Instantiate (Green_Mountains);
			Instantiate (sprites [12]);
			Instantiate (sprites [13]);
			Instantiate (sprites [14]);
			break;
		
		}
	}
}
