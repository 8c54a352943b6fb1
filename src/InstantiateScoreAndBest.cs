/*
 * Once Button_Activate.buttonsActive is true, creates one copy each of a and b as children of this
 * object.
 */
using UnityEngine;

public class InstantiateScoreAndBest : MonoBehaviour 
{
	public GameObject a;
	public GameObject b;
	int init;

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
		if(Button_Activate.buttonsActive == true && init == 0)
		{
			Instantiate(a).transform.SetParent(this.gameObject.transform);
			Instantiate(b).transform.SetParent(this.gameObject.transform);
			// init stops further copies on later frames.
			init++;
		}
	}
}
