/*
 * Swaps between two button states: DisableButtons shows the Facebook and tweeter share buttons and
 * hides the listed buttons, and EnableButtons does the reverse.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GameOverMenu : MonoBehaviour
{
    public GameObject[] disableButtons;
    public GameObject shareButton01;
    public GameObject facebook;
    public GameObject tweeter;

    public void DisableButtons()
    {
        facebook.SetActive(true);
        tweeter.SetActive(true);
        for (int i = 0; i < disableButtons.Length; i++)
        {
            // shareButton01 is set inside the loop, so with an empty disableButtons array it stays
            // as it was while the social buttons still switch.
            shareButton01.SetActive(true);
            disableButtons[i].SetActive(false);
        }
    }

    public void EnableButtons()
    {
        facebook.SetActive(false);
        tweeter.SetActive(false);
        for (int i = 0; i < disableButtons.Length; i++)
        {
            shareButton01.SetActive(false);
            disableButtons[i].SetActive(true);
        }
    }    
}
