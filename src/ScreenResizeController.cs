/*
 * Stretches this sprite at start so it exactly fills the main camera's orthographic view, scaling
 * x and y separately.
 */
using UnityEngine;

public class ScreenResizeController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Resize ();
	}
	
	void Resize(){

		SpriteRenderer sr = GetComponent<SpriteRenderer>();
		if (sr == null) return;
		transform.localScale = new Vector3(1, 1, 1);
		
		float width = sr.sprite.bounds.size.x;
		float height = sr.sprite.bounds.size.y;
		
		float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		Vector3 xWidth = transform.localScale;
		// A view 17.78 wide over a sprite 10 wide gives an x scale of 1.778; the sprite's aspect
		// ratio is not kept.
		xWidth.x = worldScreenWidth / width;
		transform.localScale = xWidth;
		
		Vector3 yHeight = transform.localScale;
		yHeight.y = worldScreenHeight / height;
		yHeight.z = 1;
		transform.localScale = yHeight;
	}
}
