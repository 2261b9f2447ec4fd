using UnityEngine;
using DG.Tweening;
/// <summary>
/// Places the HUD items from fractions of the screen size and moves the level stars along the bar
/// as they are earned.
/// </summary>
public class CameraObjectPositioning : MonoBehaviour
{
public GameObject bar;
	public GameObject ShotArea;
	public GameObject CamBtn;
	public GameObject Yellowbar;
	public GameObject GoldCoin;
	public GameObject animForbar;
	public GameObject starGreet;
	GameObject star;
	
	float[] starPosX = {-3.82f,-3.19f,-2.67f,};
	float[] starPosatStart = {2.85f,3.2f,3.62f,};
	public int starCount =1;
	
	void Start()
	{	
	starCount=1;
	// Each item gets a fixed fraction of the screen, so the layout follows any resolution; at
	// 1080x1920 the bar sits at (540, about 202) pixels, at a depth of 48 units from the camera.
	Vector3 v3Screenpos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2f,Screen.height / 9.5f, 48));
	bar.transform.position=v3Screenpos;
	v3Screenpos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2 ,Screen.height /2, 48));
	ShotArea.transform.position=v3Screenpos;
	v3Screenpos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 1.15f ,Screen.height /6, 48));
	CamBtn.transform.position=v3Screenpos;
	v3Screenpos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 4.5f ,Screen.height /1.10f, 48));
	Yellowbar.transform.position=v3Screenpos;
	v3Screenpos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 1.15f ,Screen.height /1.10f, 48));
	GoldCoin.transform.position=v3Screenpos;
	}
	
	/// <summary>
	/// side is 1 or -1: the copy spawns at that edge of the bar, is mirrored by -side and drifts
	/// toward the other side. kind is 1-based, so sprite index kind-1 is used.
	/// </summary>
	public void PositioningforAnimBar(int kind,int side, string name)
	{
		GameObject BarPrefabs = (GameObject) Instantiate(animForbar);
		BarPrefabs.transform.parent=GameObject.Find("Layer").transform;
		Vector3 spriteSize = bar.GetComponent<SpriteRenderer>().bounds.size;
		Vector3 vec=new Vector3(bar.transform.position.x+spriteSize.x/2*side,bar.transform.position.y,48);
		BarPrefabs.transform.localScale=new Vector3(BarPrefabs.transform.localScale.x*-side,BarPrefabs.transform.localScale.y,BarPrefabs.transform.localScale.z);
		BarPrefabs.transform.position=vec;
		BarPrefabs.name=name+"bar";
		BarPrefabs.GetComponent<tk2dSprite>().SetSprite(kind-1);
		// This default speed is only kept when kind is not 1 to 4; those cases set their own speed
		// and lifetime.
		BarPrefabs.GetComponent<Rigidbody2D>().velocity= new Vector3(0.16f*-side,0,-1);
		
		if(kind==1){
		Destroy(BarPrefabs,20);
		BarPrefabs.GetComponent<Rigidbody2D>().velocity = new Vector3(0.16f*-side,0,-1);
		}
		if(kind==2){
		
		Destroy(BarPrefabs,13);
		BarPrefabs.GetComponent<Rigidbody2D>().velocity = new Vector3(0.21f*-side,0,-1);
		}
		if(kind==3){
		Destroy(BarPrefabs,13);
		BarPrefabs.GetComponent<Rigidbody2D>().velocity = new Vector3(0.25f*-side,0,-1);
		}
		if(kind==4){
			
		Destroy(BarPrefabs,12);
		BarPrefabs.GetComponent<Rigidbody2D>().velocity = new Vector3(0.25f*-side,0,-1);
		}
		
	}
	/// <summary>
	/// starCount is 1-based and shown stars are named star_1, star_2...; with three entries in
	/// starPosX, a fourth call would index past the array.
	/// </summary>
	public void positioningForStarAnim()
	{
		star= GameObject.Find("star_"+starCount);
		star.transform.DOLocalMove(new Vector3(starPosX[starCount-1],star.transform.localPosition.y, star.transform.localPosition.z), 0.5f);
		GameObject star_effect = (GameObject) Instantiate(starGreet);	
		star_effect.transform.position = star.transform.position;
		Destroy(star_effect,1);
		// After n stars starCount is n+1, which is why the popup uses starCount-1 as the earned
		// count.
		starCount++;			
	}
	
	/// <summary>
	/// lifecheck is the starCount of a level with no star, so every earned star is moved back and
	/// starCount returns to 1.
	/// </summary>
	public void PlaceStar()
	{
		int lifecheck = 1;
		while(lifecheck<starCount)
		{
			star= GameObject.Find("star_"+(starCount-1));
			star.transform.DOLocalMove(new Vector3(starPosatStart[starCount-2],star.transform.localPosition.y, star.transform.localPosition.z), 0.5f);
			starCount--;		
		}
	}
}
