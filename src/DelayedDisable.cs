/*
 * On each enable, turns every listed object on and schedules it to turn off after delay seconds;
 * disabling this component cancels those pending calls.
 */
using UnityEngine;

public class DelayedDisable : MonoBehaviour {

	public float delay;
	public GameObject[] toDisable;

	void OnEnable() {
		if (toDisable != null) {
			foreach (GameObject obj in toDisable) {
				if (obj != null) {
					obj.SetActive (true);
					Schedule (obj);
				}
			}
		}
	}

	void Schedule(GameObject obj) {
		LeanTween.delayedCall (obj, delay, delegate {
			obj.SetActive(false);
		}).setUseEstimatedTime(true);	
	}

	void OnDisable() {
		if (toDisable != null) {
			foreach (GameObject obj in toDisable) {
				if (obj != null) {
					// Cancels all LeanTween tweens tied to obj, not only the delayed call made in
					// Schedule.
					LeanTween.cancel (obj);
				}
			}
		}
	}
}
