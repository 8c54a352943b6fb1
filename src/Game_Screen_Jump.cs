/*
 * Hides the loading screen at start; Game_Jump shows it and loads leveltoload asynchronously while
 * updating a percent label and the progress bar's width, and Rate_us opens an external page, each
 * only when its button_cont flag is set.
 */
using UnityEngine;
using System.Collections;

public class Game_Screen_Jump : MonoBehaviour 
{
	public GameObject background;
	public GameObject text;
	public GameObject progressbar;
	public string leveltoload;
	public static bool isgamestarted=false;
	
	// Use this for initialization
	void Start () 
	{
		background.SetActive (false);
		text.SetActive (false);
		progressbar.SetActive (false);
	}

	int loadprogress;
	public void Game_Jump()
	{
		if (button_cont.touch_here == true) 
		{
						StartCoroutine (DisplayLoadingScreen (leveltoload));
						isgamestarted = true;
				}
	}

	public void Rate_us()
	{
		if (button_cont.rateus == true) 
						Application.OpenURL ("http://play.google.com/store/apps/details?id=com.miretra.spider");
	}
	IEnumerator DisplayLoadingScreen (string level)
	{
		background.SetActive (true);
		text.SetActive (true);
		progressbar.SetActive (true);
		
		// On the first call loadprogress is still 0, so the bar starts at zero width and the label
		// reads Loading 0%.
		progressbar.transform.localScale = new Vector3 (loadprogress, progressbar.transform.localScale.y, progressbar.transform.localScale.z);
		text.GetComponent<GUIText> ().text = "Loading " + loadprogress + "%";
		
		AsyncOperation async = Application.LoadLevelAsync (level);
		
		while (!async.isDone) 
		{
			// For example, progress 0.45 shows Loading 45% and sets the bar's x scale to 0.45.
			loadprogress=(int)(async.progress * 100);
			text.GetComponent<GUIText> ().text = ("Loading " + loadprogress + "%");
			progressbar.transform.localScale = new Vector3 (async.progress,progressbar.transform.localScale.y,progressbar.transform.localScale.z);
			yield return null;
		}
	}

}
