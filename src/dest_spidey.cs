/*
 * Runs one round for the player. Start resets the score, bumps a games counter and spawns helpers;
 * Update grows the score during play; OnTriggerEnter ends the round on a Laser hit, saving a new
 * best and spawning game-over screens for the theme. Round state is static, so other scripts poll
 * isGameOver, getScore and button_active, and reStart clears it before a reload.
 */
using UnityEngine;
using UnityEngine.UI;

public class dest_spidey : MonoBehaviour {
	public Animator anim;
	private Vector3 explosionPoint = new Vector3 (0, 15.3f, -11);
	public GameObject blazt, TandR, ribbon, laserblast,Ads, hand;
	/// <summary>
	/// Static, so it survives scene reloads; it is cleared only by reStart or the Escape path in
	/// Update.
	/// </summary>
	private static bool gameOver;
	public static bool isbuttonactive = false;
	private Text score;
	private static float scoreUpdate;
	public GameObject[] GameOver = new GameObject[2];
	public GameObject[] Screens = new GameObject[4];
	public GameObject[] Restart = new GameObject[4];
	public GameObject[] Home = new GameObject[4];

	// Use this for initialization
	void Start () {
		score = GameObject.FindGameObjectWithTag ("ScoreText").GetComponent<Text> ();
		// Counts games modulo 5; for example, a stored 4 becomes 0, which OnTriggerEnter reads as
		// the game that shows an interstitial.
		PlayerPrefs.SetInt ("noOfGames", (PlayerPrefs.GetInt ("noOfGames") + 1) % 5);
		AdsScript.displayInterstitial = false;
		scoreUpdate = 0.0f;
		anim.SetBool ("isdead", false);
		score.text = ((int)scoreUpdate).ToString ();
		Instantiate (hand);
		Instantiate (TandR);
		// Spawns Ads only if no object tagged Ads exists, so replays don't add another.
		if (GameObject.FindGameObjectWithTag ("Ads") == null) {
						Instantiate (Ads);
				} 
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			gameOver = false;
			isbuttonactive = false;
			Button_Activate.gameEnded = Button_Activate.buttonsActive = false;
			Application.LoadLevel("Main Screen");
		}
		if (isGameOver () != true && Game_Controller.startGame == true) {
			// Adds 0.05 per frame, plus 0.45 for X and for each active touch. One finger gives 0.5
			// a frame, about 30 points a second at 60 fps, with no deltaTime scaling.
			scoreUpdate += 0.05f;
			if (Input.GetKey(KeyCode.X)) {
				scoreUpdate += 0.45f;
			}
			foreach (Touch t in Input.touches) {
				if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved || t.phase == TouchPhase.Stationary) {
					scoreUpdate += 0.45f;
				}
			}
			score.text = ((int)scoreUpdate).ToString();
		}
	}
	void OnTriggerEnter (Collider g)
	{
		// Once the game is over, a further contact (another part of the obstacle) makes nothing again.
		if (gameOver)
			return;
		// Ad flag is set on any trigger contact in play, before the Laser tag check.
		if (PlayerPrefs.GetInt ("noOfGames") == 0) {
				AdsScript.displayInterstitial = true;
		} else
			AdsScript.displayInterstitial = false;
		// laserblast is spawned whenever music is on, even for a contact that is not a Laser.
		if(Spider_Main_Instantiate.music == true)
			Instantiate (laserblast);
		if (g.tag == "Laser") {
			// The comparison uses the truncated score, so 12.9 counts as 12.
			if(PlayerPrefs.GetInt("bestScore") < (int)scoreUpdate){
				PlayerPrefs.SetInt("bestScore",(int)scoreUpdate);
				Instantiate(ribbon);
			}
			if(GameObject.FindGameObjectWithTag("BGMUZIC")!=null){
				Destroy(GameObject.FindGameObjectWithTag("BGMUZIC"));
			}
			Instantiate (blazt, explosionPoint, Quaternion.identity);
			// BG_Controller.theme picks the screen set; values 2 to 4 share index 3, and other
			// values show no screens.
			switch (BG_Controller.theme) {
				case(0):
					Instantiate(GameOver[0]);
					Instantiate(Screens[0]);
					Instantiate(Restart[0]);
					Instantiate(Home[0]);
					break;
				case(1):
					Instantiate(GameOver[1]);
					Instantiate(Screens[1]);
					Instantiate(Restart[1]);
					Instantiate(Home[1]);
					break;
				case(2):
					Instantiate(GameOver[0]);
					Instantiate(Screens[3]);
					Instantiate(Restart[3]);
					Instantiate(Home[3]);
					break;
				case(3):
					Instantiate(GameOver[0]);
					Instantiate(Screens[3]);
					Instantiate(Restart[3]);
					Instantiate(Home[3]);
					break;
				case(4):
					Instantiate(GameOver[0]);
					Instantiate(Screens[3]);
					Instantiate(Restart[3]);
					Instantiate(Home[3]);
					break;
			}
			// gameOver is set only after the screens spawn, and it then makes the guard above
			// ignore further contacts.
			anim.SetBool ("isdead", true);
			Destroy (g.gameObject);
			gameOver = true;
			isbuttonactive = true;
		}
	}
	/// <summary>
	/// Polled every frame by scripts such as ScoreOnScreen and web_disappear to react once a round
	/// ends.
	/// </summary>
	public static bool isGameOver () {
		return gameOver;
	}
	public static bool button_active () {
		return isbuttonactive;
	}
	/// <summary>
	/// Clears the round flags, including those in Button_Activate, before Restart_Script reloads
	/// Game; the score itself is reset in Start.
	/// </summary>
	public static void reStart() {
		gameOver = false;
		isbuttonactive = false;
		Button_Activate.gameEnded = Button_Activate.buttonsActive = false;
	}
	/// <summary>
	/// Returns the raw float; callers cast it to int for display.
	/// </summary>
	public static float getScore(){
		return scoreUpdate;
	}
}
