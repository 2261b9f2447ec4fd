using UnityEngine;

/// <summary>
/// Escape (the Android back key) returns to build index 1.
/// </summary>
public class GameManager : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(1);
		}
	}
}
