using UnityEngine;

public class InstantiateScoreAndBest : MonoBehaviour 
{
	public GameObject a;
	public GameObject b;
	bool instantiate;
	int init;

	void Start () 
	{
	
	}
	
	
	void Update () 
	{
		// Mirrors a static flag from Button_Activate each frame.
		instantiate = Button_Activate.buttonsActive;
		// init keeps the score and best objects from being created more than once.
		if(instantiate == true && init == 0)
		{
			Instantiate(a).transform.SetParent(this.gameObject.transform);
			Instantiate(b).transform.SetParent(this.gameObject.transform);
			init++;
		}
	}
}
