/*
 * Drifts a kinematic body right at a random 0.2–0.5 units per second. When no camera renders it,
 * it wraps back to x −7.9, keeping y and z.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class CLoudController : MonoBehaviour {

	void Start () {

		GetComponent<Rigidbody2D> ().isKinematic = true;
		GetComponent<Rigidbody2D> ().velocity =new Vector2(Random.Range(0.2f,0.5f),0);

	}

	void OnBecameInvisible()
	{
	

		transform.localPosition =new Vector3 (-7.9f, transform.localPosition.y, transform.localPosition.z);


	}
}
