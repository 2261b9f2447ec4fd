/*
 * Waits two seconds after the scene starts, then loads the MainMenu scene.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(LoadMainMenu ());
	}

	IEnumerator LoadMainMenu()
	{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("MainMenu");
	}	
}
