/*
 * Stretches this object's sprite to fill the main orthographic camera's view when it starts, and
 * slides a store panel on or off screen with a DOTween move. The panel only toggles when it is not
 * already moving.
 */
using UnityEngine;
using DG.Tweening;

public class IntroSceneSizeController : MonoBehaviour {
	bool storeShown;
	// Use this for initialization
	void Start () {
	
		Resize ();
	
	}
	
	void Resize(){
		SpriteRenderer s = GetComponent<SpriteRenderer> ();
		if (s == null)
			return;
		transform.localScale = new Vector3 (1, 1, 1);
		float width = s.sprite.bounds.size.x;
		float height = s.sprite.bounds.size.y;
		// Visible world height is twice the orthographic size, and width follows the screen
		// aspect, e.g. size 5 on 1920x1080 gives 10 by about 17.78 units.
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		Vector3 xWidth = transform.localScale;
		// The scale is view size over sprite size plus a 0.5 margin, so a sprite 10 units wide
		// gets 17.78/10 + 0.5 ≈ 2.28.
		xWidth.x = worldScreenWidth / width + 0.5f;
		transform.localScale = xWidth;
		
		Vector3 yHeight = transform.localScale;
		yHeight.y = worldScreenHeight / height + 0.5f; 
		yHeight.z = 1;
		transform.localScale = yHeight;
	}
	void ShowStore()
	{
		
		print (DOTween.IsTweening (GameObject.Find ("StoreScriptController").transform));
		// The if/else below runs only when no tween is active on the panel, so storeShown keeps
		// matching the direction it last moved.
		if(!DOTween.IsTweening (GameObject.Find ("StoreScriptController").transform))
		if (!storeShown) {
			storeShown = true;
			Vector3 targetPosition = new Vector3(0f,1.93f,-24f);
			
			GameObject.Find ("StoreScriptController").transform.DOLocalMove (targetPosition, 1f, false).SetEase (Ease.InSine);
		} else {
			storeShown = false;
			Vector3 targetPosition = new Vector3(26f,1.93f,-24f);
			
			GameObject.Find ("StoreScriptController").transform.DOLocalMove (targetPosition, 1f, false).SetEase (Ease.InBack);
					
		}
		
	}
}
