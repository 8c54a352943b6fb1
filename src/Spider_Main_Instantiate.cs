/*
 * Restores the saved sound choice, spawns a random spider prefab and shows the matching sound
 * icon. music_controller later toggles sound, swaps the icon and saves the choice, but only while
 * button_cont.music_button is true.
 */
using UnityEngine;

public class Spider_Main_Instantiate : MonoBehaviour {

	public GameObject musicSprite;
	public static bool music = true, savedSoundOn, playMusic;
	public GameObject[] Spiders = new GameObject[4];
	public Sprite[] sound_on = new Sprite[2];
	public static int spider = 0;
	int soundSetting = 0;
	void Awake () {
		// A stored 0, which GetInt also returns for a missing key, means sound on; 1 means off.
		soundSetting = PlayerPrefs.GetInt ("abc");
		if (soundSetting == 0) {
			savedSoundOn = true;	
		} else{
			savedSoundOn = false;
		}
		// Integer Random.Range excludes its upper bound, so this picks index 0, 1 or 2.
		spider = Random.Range (0, 3);
		Instantiate (Spiders [spider]);
		musicSprite.AddComponent<SpriteRenderer> ();
		// music is static, so once turned off it stays off across scene reloads.
		if (music && savedSoundOn) {
			musicSprite.GetComponent<SpriteRenderer>().sprite = sound_on[0];
			music = true;
			playMusic = true;
		}
		else{
			musicSprite.GetComponent<SpriteRenderer>().sprite = sound_on[1];
			music = false;
			playMusic = false;
		}
	}
	public void music_controller(){
		if (music == true && button_cont.music_button == true) {
			musicSprite.GetComponent<SpriteRenderer>().sprite = sound_on[1];
			music = !music;
			playMusic = !playMusic;
			PlayerPrefs.SetInt("abc",1);
			soundSetting = 1;
		} else if (music == false && button_cont.music_button == true) {
			musicSprite.GetComponent<SpriteRenderer>().sprite = sound_on[0];
			music = !music;
			playMusic = !playMusic;
			PlayerPrefs.SetInt("abc",0);
			soundSetting = 0;
		}
	}
}
