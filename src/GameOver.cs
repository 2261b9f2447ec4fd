/*
 * Ends the round through the scene's InputManager in two ways: when something enters this trigger,
 * which also destroys this object, or from a button, which also activates chartboostManager.
 */
using UnityEngine;

public class GameOver : MonoBehaviour 
{
	public GameObject chartboostManager;
	private InputManager inputManager;
	// Use this for initialization
	void Start () 
	{
		inputManager = FindObjectOfType<InputManager>();
	}
	
	void OnTriggerEnter (Collider other) 
	{
		inputManager.GameOver(true);		
		Destroy(gameObject);
	}

	public void GameOverButtonPress() {
		chartboostManager.SetActive(true);
		inputManager.GameOver(true);
	}	
}
