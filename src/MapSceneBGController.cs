/*
 * Scales the background sprite past the camera's view and moves it to x 13.04. A single touch that
 * starts on the collider named "BG" then drags it within fixed bounds, and Escape loads the
 * "MainMenu" scene. Dragging stops when the touch ends or is cancelled, or whenever the touch
 * count is not exactly 1.
 */
using UnityEngine;

public class MapSceneBGController : MonoBehaviour {
	private float dist;
	private bool dragging = false;
	private Vector3 offset;
	private Transform toDrag;
	private Camera cameras;
	void Start () {
		Resize();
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
		// Division binds first, so the margin is added to the exact-fit scale: a view 17.78 wide
		// over a sprite 10 wide gives 1.778 + 1.2 = 2.978, leaving room to pan.
		xWidth.x = worldScreenWidth / width+1.2f;
		transform.localScale = xWidth;
		
		Vector3 yHeight = transform.localScale;
		yHeight.y = worldScreenHeight / height+0.5f;
		yHeight.z = 1;
		transform.localScale = yHeight;
		transform.localPosition = new Vector3(13.04f,0.00f,0.00f);
	}
	// Update is called once per frame
	
	
	void Update(){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel("MainMenu");
		}
		if (Input.touchCount != 1){
			dragging = false;
			return;
		}
		
		Touch touch = Input.touches[0];
		Vector3 pos = touch.position;
		
		if(touch.phase == TouchPhase.Began){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(pos);
			if(Physics.Raycast(ray, out hit) && hit.collider.name == "BG"){
				Debug.Log("Here");
				toDrag = hit.transform;
				dist = hit.transform.position.z - Camera.main.transform.position.z;
				Vector3 v3 = new Vector3(pos.x, pos.y, dist);
				v3 = Camera.main.ScreenToWorldPoint(v3);
				// The grab offset keeps the touched point under the finger instead of snapping the
				// object's centre to it.
				offset = toDrag.position - v3;
				dragging = true;
			}
		} 
		
		
		if (dragging && touch.phase == TouchPhase.Moved) {
			Vector3 v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist);
			v3 = Camera.main.ScreenToWorldPoint(v3);
			Vector3 end=v3+offset;
			// Clamps x to between -12.81 and 13.04 and y to between -1.41 and 1.42, so the start
			// position sits on the right edge.
			if(end.x>=13.04f){
				end.x=13.04f;
			}
			if(end.y>=1.42f){
				end.y=1.42f;
			}
			if(end.x<=-12.81f){
				end.x=-12.81f;
			}
			if(end.y<=-1.41f){
				end.y=-1.41f;
			}
			toDrag.position =end;
						
		}
		
		if(dragging)
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled){
				dragging = false;
			}
		}
	
}
