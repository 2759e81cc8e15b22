/*
 * On enable, also in the editor, sets a layout group's spacing and anchored position from the min
 * or max serialized values, depending on whether screen width over height is below threshold.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class ResolutionLayout : MonoBehaviour {

	[SerializeField]
	private bool isGridLayout = false;
	[SerializeField]
	private Vector3 minPosition = Vector3.zero;
	[SerializeField]
	private Vector3 maxPosition = Vector3.zero;
	[SerializeField]
	private Vector2 minSpacing = Vector2.zero;
	[SerializeField]
	private Vector2 maxSpacing = Vector2.zero;
	[SerializeField]
	private LayoutGroup layoutGroup = null;
	[SerializeField]
	private float threshold = 0.74f;

	void OnEnable() {
		Check ();
	}

	void Check() {
		float currPercent = (float)Screen.width / Screen.height;
		// isGridLayout selects the cast: a GridLayoutGroup takes the full Vector2 spacing, while
		// any other group is cast to HorizontalOrVerticalLayoutGroup and gets only the x of the
		// chosen spacing.
		if (isGridLayout) {
			((GridLayoutGroup)layoutGroup).spacing = (currPercent < threshold) ? minSpacing : maxSpacing;
		} else {
			((HorizontalOrVerticalLayoutGroup)layoutGroup).spacing = (currPercent < threshold) ? minSpacing.x : maxSpacing.x;
		}
		// The stored positions are Vector3, but anchoredPosition is a Vector2, so their z is
		// dropped.
		layoutGroup.GetComponent<RectTransform> ().anchoredPosition = (currPercent < threshold) ? minPosition : maxPosition;
	}
}
