/*
 * Moves the object 2.2 units down with iTween, then 2 units right, then swings left and right by 4
 * units forever by chaining oncomplete callbacks.
 */
using UnityEngine;

public class SideMover : MonoBehaviour {
	[SerializeField]
	private float speed ;
	void Start () {
		// iTween finds the oncomplete methods by their string names, so renaming moveDown,
		// moveLeft or moveRight breaks the chain.
		iTween.MoveBy(gameObject, iTween.Hash("y",-2.2f,"easeType", "easeInOutExpo", "speed", 5 , "delay", 0 , "oncomplete", "moveDown" ));
		
	}
	void moveDown()
	{
		iTween.MoveBy(gameObject, iTween.Hash("x", 2f, "easeType", "linear", "speed",5 , "delay", 0 , "oncomplete","moveLeft" ));
	}
	/// <summary>
	/// After the 2-unit move right, the 4-unit swings keep x between 2 units left and 2 units right
	/// of the start.
	/// </summary>
	void moveLeft()
	{
		iTween.MoveBy(gameObject, iTween.Hash("x",-4f, "easeType", "linear", "speed",3 , "delay", 0 ,  "oncomplete", "moveRight"));
	}
	void moveRight()
	{
		iTween.MoveBy(gameObject, iTween.Hash("x",4f,"easeType", "linear", "speed", 3 , "delay", 0, "oncomplete", "moveLeft" ));
	}
}
