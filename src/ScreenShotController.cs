using UnityEngine;
using DG.Tweening;

/// <summary>
/// Slides the ScreenSot cover into view, then loads the level map.
/// </summary>
public class ScreenShotController : MonoBehaviour {

	public void show()
	{
		transform.DOLocalMove(new Vector3(0, 0, transform.localPosition.z), 0.5f).SetEase(Ease.OutSine);
		// Loads once the 0.5 s slide is over.
		Invoke("LoadMap", 0.5f);
	}

	void LoadMap()
	{
		Application.LoadLevel("MapScene");
	}
}
