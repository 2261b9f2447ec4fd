/*
 * Copies InputManager.spawnCount into the score every frame, tracks a high score kept under
 * HighScorePref, and fills the game-over score texts once the game has ended.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour 
{
	private InputManager inputManager;
	private int score;
	public Text scoreText;
	public Text showHighScoreText;	
	private int highScore;

	public Text totalScoreText;
	public Text highScoreText;
	// Use this for initialization
	void Start () {
		inputManager = FindObjectOfType<InputManager>();
		
		highScore = PlayerPrefs.GetInt("HighScorePref");
		// Texts get a leading " 0" prefix, so a stored high score of 12 shows as " 012".
		showHighScoreText.text = " 0"+highScore.ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{				
		// Saves the high score held from the previous frame, so a record reached in this frame is
		// written on the next frame.
		PlayerPrefs.SetInt("HighScorePref", highScore);

		score = inputManager.spawnCount ;

		if(score == 0)
		{
			scoreText.text = " 00";
		}
		else
		{
			scoreText.text = " 0"+score.ToString();
			
			// Because the test is >=, an equal score also copies the current text to the high
			// score display.
			if(score >= highScore)
			{					
				highScore = score ;  
				showHighScoreText.text = scoreText.text ;
			}
			else
			{
				showHighScoreText.text = " 0"+highScore.ToString();
			}
		}
		//update in game over --------------------------------
		if(inputManager.gameOver)
		{
			totalScoreText.text = "Your Score: 0"+score.ToString();
			highScoreText.text = "High Score: 0"+highScore.ToString();
		}
		//----------------------------------------------
		
	}
}
