using UnityEngine;

/// <summary>
/// Sits on the game-over object that FinishGame shows; a revive hides it again so play resumes.
/// </summary>
public class GameOverAnimationController : MonoBehaviour {

	public void StartGameAnim()
	{
		gameObject.SetActive(false);
	}
}
