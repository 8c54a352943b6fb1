using UnityEngine;

public class Restart_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch t in Input.touches)
		{
			// Touch positions are screen pixels, so each is turned into a world point for these bounds.
			Vector3 p = Camera.main.ScreenToWorldPoint (t.position);
			if(p.x >= -2.75f)
				if(p.x <= -1.25f)
					if(p.y >= 4f)
						if(p.y <= 5f)
						{
							dest_spidey.reStart ();
							Application.LoadLevel ("Game");
						}
		}
	}
}
