using UnityEngine;

public class GlobalObjectCOntroller : MonoBehaviour {
	public int levelNo;
	
	public int lastlevel = 3;
	// Use this for initialization
	void Start () {
		// Keeps this object, and the level fields on it, alive when scenes load.
		DontDestroyOnLoad(this.gameObject);
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
