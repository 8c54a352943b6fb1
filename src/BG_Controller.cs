using UnityEngine;

public class BG_Controller : MonoBehaviour {
	
	public UnityEngine.GameObject[] sprites = new UnityEngine.GameObject[15];
	public UnityEngine.GameObject[] Spider = new UnityEngine.GameObject[3];
	public UnityEngine.GameObject Normal_Mountains;
	public UnityEngine.GameObject Night_Mountains;
	public UnityEngine.GameObject Yellow_Mountains;
	public UnityEngine.GameObject Green_Mountains;
	public UnityEngine.GameObject Music;
	public UnityEngine.GameObject Summer_Mountains;

	int x;
	int j;
	public static int dmg;
	int temp;
	
	void Start () {

		// Music spawns only for a live round with music enabled.
		if (!dest_spidey.isGameOver () && Spider_Main_Instantiate.music)
			Instantiate (Music);

		// Theme is 0 to 4 because the int max of Random.Range is exclusive. dmg exposes it to
		// other scripts.
		x = Random.Range (0, 5);
		j = Random.Range (0,3);
		dmg = x;
		// Theme 1 always uses Spider[0]; the other themes pick any of the three.
		if (x == 1)
						j = 0;                    
		Instantiate (Spider [j]);

		// Each theme spawns its mountains plus three sprites. Themes 3 and 4 share sprites 12-14,
		// so the array needs at least 15 entries.
		switch (x) {
		case 0:
			UnityEngine.GameObject.Instantiate (Normal_Mountains);
			UnityEngine.GameObject.Instantiate (sprites [0]);
			UnityEngine.GameObject.Instantiate (sprites [1]);
			UnityEngine.GameObject.Instantiate (sprites [2]);
			break;
		case 1:
			UnityEngine.GameObject.Instantiate (Night_Mountains);
			UnityEngine.GameObject.Instantiate (sprites [3]);
			UnityEngine.GameObject.Instantiate (sprites [4]);
			UnityEngine.GameObject.Instantiate (sprites [5]);
			break;
		case 2:
			UnityEngine.GameObject.Instantiate (Summer_Mountains);
			UnityEngine.GameObject.Instantiate (sprites [9]);
			UnityEngine.GameObject.Instantiate (sprites [10]);
			UnityEngine.GameObject.Instantiate (sprites [11]);
			break;
		case 3:
			UnityEngine.GameObject.Instantiate (Yellow_Mountains);
			UnityEngine.GameObject.Instantiate (sprites [12]);
			UnityEngine.GameObject.Instantiate (sprites [13]);
			UnityEngine.GameObject.Instantiate (sprites [14]);
			break;
		case 4:
			UnityEngine.GameObject.Instantiate (Green_Mountains);
			UnityEngine.GameObject.Instantiate (sprites [12]);
			UnityEngine.GameObject.Instantiate (sprites [13]);
			UnityEngine.GameObject.Instantiate (sprites [14]);
			break;
		
		}
	}
}
