/*
 * Plays game sounds through two AudioSource components on an object kept alive across scene loads.
 * The background methods put a clip on this object's own source, and the effect methods put one on
 * the source of `child`. Each method swaps in its clip and calls Play, so a new clip replaces
 * whatever that source was playing. Every method looks up the AudioSource again on each call
 * instead of caching it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SoundManagerController : MonoBehaviour {

   
    public AudioClip popUpIn;                  
    public AudioClip popupOut;                  
    public AudioClip levelcleared;              
    public AudioClip levelfailed;               
    public AudioClip areaClosed;                
    public AudioClip areaOpen;                  
    public AudioClip GameSceneBG;
    public AudioClip OtherBg;
    public AudioClip getcoin;
    public AudioClip cameraSound;
    public AudioClip reload;
    public AudioClip GetStar;
    public AudioClip reaction;
    /// <summary>
    /// Holds the AudioSource used for short effects; if it has none, GetComponent returns null and
    /// every effect method throws a NullReferenceException.
    /// </summary>
    public GameObject child;

    private void Start()
    {
      

        // DontDestroyOnLoad is used so that the audio source does not get destroyed on scene load as we need its source
        DontDestroyOnLoad(this.gameObject);
        

        
    }
    public void Reaction()
    {
        // Assigning a clip and then calling Play restarts the shared child source, so a reaction
        // cuts off any effect still playing.
        child.GetComponent<AudioSource>().clip = reaction;
        child.GetComponent<AudioSource>().Play();
    }
    public void StarSound()
    {
        child.GetComponent<AudioSource>().clip = GetStar;
        child.GetComponent<AudioSource>().Play();
    }
    public void BGSound()
    {
        // Background clips use this object's own source, separate from child, so effects never
        // stop the background track.
        this.GetComponent<AudioSource>().clip = GameSceneBG;
        this.GetComponent<AudioSource>().Play();
    }

    public void OtherBGSound()
    {
        // Replaces the game-scene background on the same source rather than layering the two.
        this.GetComponent<AudioSource>().clip = OtherBg;
        this.GetComponent<AudioSource>().Play();
    }
    public void InPopUp()
    {
        child.GetComponent<AudioSource>().clip = popUpIn;
        child.GetComponent<AudioSource>().Play();
    }

    public void OutPopUp()
    {
        child.GetComponent<AudioSource>().clip = popupOut;
        child.GetComponent<AudioSource>().Play();
    }
    public void levelClear()
    {

        child.GetComponent<AudioSource>().clip = levelcleared;
        child.GetComponent<AudioSource>().Play();
    }


    public void levelFail()
    {
        child.GetComponent<AudioSource>().clip = levelfailed;
        child.GetComponent<AudioSource>().Play();

    }

    public void AreaClear()
    {

        child.GetComponent<AudioSource>().clip = areaClosed;
        child.GetComponent<AudioSource>().Play();
    }
    public void AreaOpen()
    {

        child.GetComponent<AudioSource>().clip = areaOpen;
        child.GetComponent<AudioSource>().Play();
    }

    public void CameraSHutter()
    {

        child.GetComponent<AudioSource>().clip = cameraSound;
        child.GetComponent<AudioSource>().Play();

    }

    public void GetCoin()
    {
    }

    public void ReloadCam()
    {

        // Shares the child source with CameraSHutter, so calling ReloadCam straight after a
        // shutter cuts the shutter sound off.
        child.GetComponent<AudioSource>().clip = reload;
        child.GetComponent<AudioSource>().Play();
           
    }

}
