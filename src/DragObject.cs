/*
 * Scales the attached sprite at start so it covers more than the main orthographic camera's view,
 * then records its position.
 */
using UnityEngine;

public class DragObject : MonoBehaviour
{
private float dist;
	private bool dragging = false;
	private Vector3 offset;
	private Transform toDrag;
	float accelerometerScale = 7f;
	private float miny,maxy,minx,maxx;
	Vector3 startPosition;
	Vector3 startScale;
	Vector3 acceleration;
	Vector3 velocity;
	float speed=500;
	Vector3 translation = Vector3.zero;
	
	Vector3 recentacceleration=new Vector3(1,1,1);
	
	void Resize()
	{
	SpriteRenderer sr = GetComponent<SpriteRenderer>();
	      // Without a SpriteRenderer the scale is left unchanged.
	      if (sr == null) return;
	     transform.localScale = new Vector3(1, 1, 1);
	 
	     float width = sr.sprite.bounds.size.x;
	     float height = sr.sprite.bounds.size.y;
	 
	     // View height in world units is twice orthographicSize, and width follows the screen
	     // aspect; size 5 on 1920x1080 gives 10 by about 17.8.
	     float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
	     float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
	 
	     Vector3 xWidth = transform.localScale;
	     // Scale was reset to 1, so view size over sprite size is the exact fit; the added 1.5
	     // makes the sprite larger than the view.
	     xWidth.x = worldScreenWidth / width + 1.5f;
	     transform.localScale = xWidth;
	 
	     Vector3 yHeight = transform.localScale;
	     yHeight.y = worldScreenHeight / height + 1.5f;
	     transform.localScale = yHeight;

	}
	// Use this for initialization
	void Start ()
	{
		Resize();
		startPosition=transform.position;
	}
	
	// Update is called once per frame
	void Update ()
	{	
		
	}
}
