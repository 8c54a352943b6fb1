using UnityEngine;

public class Restart_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch t in Input.touches)
		{
			// Raw touch positions are screen pixels, so these bounds apply to pixel coordinates.
			if(t.position.x >= -2.75f)
				if(t.position.x <= -1.25f)
					if(t.position.y >= 4f)
						if(t.position.y <= 5f)
						{
							dest_spidey.reStart ();
							Application.LoadLevel ("Game");
						}
		}
	}
}
