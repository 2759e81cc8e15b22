/*
 * Moves this object toward a target that may itself move, over totalTime seconds of unscaled time,
 * then runs the optional callback.
 */
using UnityEngine;
using System.Collections;

public class MoveChase : MonoBehaviour {


	public void Chase(Transform dest, float totalTime, System.Action onComplete = null) {
		StartCoroutine (ChaseCor (dest, totalTime, onComplete));
	}

	IEnumerator ChaseCor(Transform dest, float totalTime, System.Action onComplete = null) {
		float startTime = Time.unscaledTime;
		float lerpFactor = 0.0f;
		while (lerpFactor <= 1) {
			float prevTime = Time.unscaledTime;
			Vector2 prevPos = transform.position;
			yield return null;
			// Frame time over time left: a 0.5 s frame with 2 s remaining gives 0.25, covering a
			// quarter of the remaining gap to dest.
			lerpFactor = (Time.unscaledTime - prevTime) / (totalTime + startTime - prevTime);
			transform.position = Vector2.Lerp(prevPos, dest.position, lerpFactor);
		}
		if (onComplete != null) {
			onComplete.Invoke ();
		}
	}
}
