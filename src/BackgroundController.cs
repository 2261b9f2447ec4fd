/*
 * Moves this object to the pointer's world position while the mouse drags it, and in Update also
 * while follow is set, which a left-button release clears.
 */
using UnityEngine;

public class BackgroundController : MonoBehaviour {
	
public float minSwipeDistY;
public float minSwipeDistX;

	private Vector2 startPos;
bool follow; 
	void OnMouseDown(){
	}
	
	void OnMouseDrag(){
		Vector3 newPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// Keeps the object's own depth rather than the depth the screen-to-world conversion
		// returns.
		newPosition.z = transform.position.z;
		transform.position = newPosition;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonUp(0))
		{
			follow=false;
		}
		if(follow)
		{
			Vector3 newPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			newPosition.z = transform.position.z;
			transform.position = newPosition;
		}
		
	}
}
