/*
 * When enabled, also in the editor, shows minObj if screen width over height is below threshold
 * and maxObj otherwise; 1080 by 1920 gives 0.5625, so minObj.
 */
using UnityEngine;

/**
 * DEPRECIATED use Orientation Visibility instead
 **/
[ExecuteInEditMode]
public class ResolutionItem : MonoBehaviour {


	public GameObject minObj;
	public GameObject maxObj;
	public float threshold = 0.74f;

	void OnEnable () {
		Check ();
	}
	
	void Check () {
		float currPercent = (float)Screen.width / Screen.height;

		minObj.SetActive (currPercent < threshold);
		maxObj.SetActive (currPercent >= threshold);
	}
}
