/*
 * Spawns obstacles one at a time: the coroutine waits until startGame and canSpawn are both true,
 * picks a pool from a score-dependent range, draws a prefab from that pool's slice of lasers,
 * places it near the left or right edge and clears canSpawn. It stops polling once dest_spidey
 * reports game over.
 */
using UnityEngine;
using System.Collections;

public class Game_Controller : MonoBehaviour 
{
	public GameObject[] lasers = new GameObject[81];
	
	public Vector3 spawnValues;
	public int laserCount;
	/// <summary>
	/// canSpawn gates spawning. It is cleared after each spawn and set again by an obstacle that
	/// passes y = 10, so only one new obstacle comes at a time.
	/// </summary>
	public static bool canSpawn;
	
	
	int history = -1;
	int start;
	int end;
	float score;
	public static bool startGame;

	void Start()
	{
		// Obstacle scripts scale each step by deltaTime * 60, so at this target their per-frame
		// amounts apply as written.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		startGame = false;
		start = 0;
		end = 5;
		canSpawn = true;
		StartCoroutine(SpawnWaves());
	}
	
	IEnumerator SpawnWaves()
	{
		int index;
		Quaternion spawnRotation = Quaternion.identity;
		while (!dest_spidey.isGameOver())
		{
			while (canSpawn == true && startGame == true)
			{
				index = 0;
				score = dest_spidey.getScore();
				// At 150 or below start and end keep their values, at first 0 and 5; end is
				// exclusive, so above 1100 pools 10 to 17 are drawn.
				if (score > 150f && score < 450f)
				{
					end = 9;
				}
				else if (score >= 450f && score < 750f)
				{
					end = 12;
					start = 6;
				}
				else if (score >= 750f && score < 1100f)
				{
					end = 14;
					start = 8;
				}
				else if (score >= 1100f)
				{
					end = 18;
					start = 10;
				}
				int pool;
				do
				{
					pool = Random.Range (start, end);
				}while (pool == history);
				history = pool;
				switch (pool)
				{
				// Pool 3, for example, gives an index from 14 to 18, as the integer Random.Range
				// excludes its maximum.
				case 0:
					index = Random.Range (0, 5);
					break;
				case 1:
					index = Random.Range (5, 9);
					break;
				case 2:
					index = Random.Range (9, 14);
					break;
				case 3:
					index = Random.Range (14, 19);
					break;
				case 4:
					index = Random.Range (19, 24);
					break;
				case 5:
					index = Random.Range (24, 29);
					break;
				case 6:
					index = Random.Range (29, 34);
					break;
				case 7:
					index = Random.Range (34, 39);
					break;
				case 8:
					index = Random.Range (39, 44);
					break;
				case 9:
					index = Random.Range (44, 49);
					break;
				case 10:
					index = Random.Range (49, 54);
					break;
				case 11:
					index = Random.Range (54, 59);
					break;
				case 12:
					index = Random.Range (59, 63);
					break;
				case 13:
					index = Random.Range (63, 68);
					break;
				case 14:
					index = Random.Range (68, 72);
					break;
				case 15:
					index = Random.Range (72, 76);
					break;
				case 16:
					index = Random.Range (76, 80);
					break;
				case 17:
					index = 80;
					break;
				}
				int decide = Random.Range (0, 2);
				if (decide == 1)
				{
					// Each side pairs two nearby bounds, so x lands near -2.11 or near 2.11.
					spawnValues.x = -2.12f;
					spawnValues.y = -2.1f;
				}
				else
				{
					spawnValues.x = 2.12f;
					spawnValues.y = 2.1f;
				}
				Vector3 spawnPosition = new Vector3 (Random.Range(spawnValues.x, spawnValues.y), -2f, -10f);
				Instantiate (lasers[index], spawnPosition, spawnRotation);
				canSpawn = false;
				yield return new WaitForSeconds(0.05f);
			}
			yield return new WaitForSeconds(0.05f);
		}
	}
}
