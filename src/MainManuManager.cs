/*
 * Drives the main menu: Escape opens the exit panel, and buttons load the game or map scene, open
 * and close the options panel, quit, and toggle global audio pause.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Soomla.Store;


public class MainManuManager : MonoBehaviour 
{
	public GameObject ExitPanel;
	public GameObject OptionPanel;

	public GameObject SoundCheck;


	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))

		{
			ExitPanel.SetActive(true);
        }
    }

    public void PlayGame()
    {
	
       // LoadLevel on the next line runs in the same call, before this coroutine's 0.5 s wait
       // ends.
       StartCoroutine("LoadingImage");
        Application.LoadLevel("Level_00");
    }

    public void PlayHunt()
    {
        Application.LoadLevel("MapScene");
    }
	public void OptionClicked()
	{		
		OptionPanel.SetActive(true);
	}	

	public void RateUs(){
		Application.OpenURL ("url");
	}


	IEnumerator LoadingImage()
	{
		yield return new WaitForSeconds(0.5f) ;		
	}	

	public void SoundToggle()
	{
		// Audio is paused when the Toggle on SoundCheck is off and resumed when it is on;
		// AudioListener.pause applies to all game audio at once.
		if(!SoundCheck.GetComponent<Toggle>().isOn)
		{
			AudioListener.pause = true;
			print("off");
		}		    

		else
		{
			AudioListener.pause = false;
			print("on");
		}
		    
	}
	public void ExitGame()
	{
        Application.Quit();
    }

    public void Cancel()
    {
        ExitPanel.SetActive(false);
    }

    public void BackToMainMenu()
    {
        OptionPanel.SetActive(false);
	}
	}
