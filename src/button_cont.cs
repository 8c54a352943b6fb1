/*
 * Opens and closes a credits panel by moving this object between z 1 and z -2. It keeps static
 * flags that other scripts read, such as music_button, to tell which buttons are live.
 */
using UnityEngine;

public class button_cont : MonoBehaviour {
	public static bool rateus, credits, credits_close, touch_here, music_button;
	Vector3 moving = new Vector3 (0, 2.7f, 1);
	void Awake() {
		touch_here = credits = rateus = music_button = true;
		credits_close = false;
	}
	public void button_press(){
		touch_here = rateus = music_button = false;
		credits_close = true;
		if (credits) {
			// Only z changes; x and y stay at 0 and 2.7.
			moving.z = -2;
			transform.position = moving;
		}
		credits = false;
	}
	public void credits_cloze(){
		if (credits_close) {
			moving.z =1;
			transform.position = moving;
		}
		credits_close = false;
		credits = touch_here = rateus = music_button = true;
	}
}
