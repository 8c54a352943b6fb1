/*
 * Only spins its object about z at +3.5 degrees per 60 Hz frame; position is left untouched.
 */
using UnityEngine;

public class Four_Lazer_One : MonoBehaviour 
{
	Quaternion rot = Quaternion.identity;
	Vector3 rotangle = new Vector3(0f,0f,0f);
	void Start () 
	{

	}
	
	
	void Update () 
	{
		rotangle.z += 3.5f * (Time.deltaTime * 60);
		rot.eulerAngles = rotangle;
		transform.rotation = rot;
	}
}
