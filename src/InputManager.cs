/*
 * Gates taps behind a 1.5-second cooldown, counts each accepted tap in spawnCount (read by
 * ScoreManager as the score), and switches to a game-over state on request.
 */
using UnityEngine;
using System.Collections;

public class InputManager : MonoBehaviour 
{
	public bool gameOver;
	
	private bool spawned;

	public GameObject[] GameOverGUI;
	public int spawnCount;

	public GameObject PauseButton;


	void Start () 
	{
		gameOver = false;
		// spawned starts true, so the first tap is accepted at once; the coroutine started below
		// also sets it again after 1.5 s.
		spawned = true;
		spawnCount = 0;	
		
		
		for(int i=0; i< GameOverGUI.Length; i++)
		{
			GameOverGUI[i].SetActive(false);
		}

		StartCoroutine("SpawnBlock");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A tap clears spawned, so further taps are ignored until SpawnBlock re-arms it 1.5 s
		// later.
		if(Input.GetButtonDown("Fire1")
			&& spawned && !gameOver)
		{ 
			spawned = false;
			MoveDown();
		}

	}
	IEnumerator SpawnBlock ()
	{
		yield return new WaitForSeconds(1.5f) ;//wait for time 	
		// A game that ended during the wait stays locked.
		if(!gameOver)
		{
			spawned = true;			
		}
	}

	void MoveDown()
	{		
		if(!gameOver)
		{			
				spawnCount++;
				StartCoroutine("SpawnBlock");			
		}
	}

	/// <summary>
	/// Only a true argument has any effect: it stops input, hides the pause button and shows every
	/// game-over GUI object.
	/// </summary>
	public void GameOver(bool over) {
		if(over) {
			gameOver = true;			
			PauseButton.SetActive(false);		
			
			for(int i=0; i< GameOverGUI.Length; i++)
			{
				GameOverGUI[i].SetActive(true);
			}
		}
	}
}
