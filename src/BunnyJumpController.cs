/*
 * On enable, jumps with power 2 back to its current local spot over 1 s. On disable, resets x and
 * y to 0.
 */
using UnityEngine;
using DG.Tweening;
public class BunnyJumpController : MonoBehaviour {

		void OnEnable () {

		transform.DOLocalJump (transform.localPosition, 2, 0, 1).SetEase(Ease.OutQuad);
		}

		void OnDisable()
		{
		transform.localPosition = new Vector3 (0, 0, transform.localPosition.z);
		}


}
