/*
 * Every 2.5 s, moves two holes right in turn, each 0.5 s apart, then shows Bunny for 1 s. The
 * coroutine's waits add up to exactly 2.5 s, matching the repeat interval, so runs follow each
 * other without overlapping.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class BunnyController : MonoBehaviour {

	public GameObject Hole1,hole2,Bunny;

	void Start () {
		InvokeRepeating ("Moving", 0, 2.5f);
	}
	
	void Moving () {
		StartCoroutine (holeMove ());

	}

	IEnumerator holeMove()
	{
		// Hole1 moves 39.57 per step and hole2 moves 20.6, each twice per cycle.
		Hole1.transform.localPosition = new Vector3 (Hole1.transform.localPosition.x + 39.57f, Hole1.transform.position.y, Hole1.transform.position.z);
		yield return new WaitForSeconds(0.5f);
		hole2.transform.localPosition = new Vector3 (hole2.transform.localPosition.x + 20.6f, hole2.transform.position.y, hole2.transform.position.z);

		yield return new WaitForSeconds(0.5f);
		Hole1.transform.localPosition = new Vector3 (Hole1.transform.localPosition.x + 39.57f, Hole1.transform.position.y, Hole1.transform.position.z);
		yield return new WaitForSeconds(0.5f);
		hole2.transform.localPosition = new Vector3 (hole2.transform.localPosition.x + 20.6f, hole2.transform.position.y, hole2.transform.position.z);
		Bunny.SetActive (true);
		yield return new WaitForSeconds(1);
		Bunny.SetActive (false);

	}

}
