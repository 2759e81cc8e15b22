/*
 * Insets this RectTransform from its anchors by border on every side, or from the top only with
 * the other edges flush when setHeaderOnly is set. Enabling, size changes and SetNewBorder only
 * raise a flag; the next Update applies the offsets once and clears it.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(RectTransform))]
public class SetBorder : MonoBehaviour {

	public float border = 100.0f;
	public bool setHeaderOnly = false;

	private RectTransform rt;
	private bool triggerRefresh = false;

	private void Awake() {
		rt = GetComponent<RectTransform>();
	}

	private void OnRectTransformDimensionsChange() {
		QueueRefresh ();
	}

	void OnEnable() {
		QueueRefresh ();
	}

	#region public 

	public void SetNewBorder(float val) {
		border = val;
		QueueRefresh ();
	}

	public void QueueRefresh() {
		triggerRefresh = true;
	}

	#endregion

	// Update is called once per frame
	void Update () {
		if (triggerRefresh) {
			if (setHeaderOnly) {
				rt.offsetMax = new Vector2 (0, -border);
				rt.offsetMin = new Vector2 (0, 0);
			} else {
				rt.offsetMax = new Vector2 (-border, -border);
				rt.offsetMin = new Vector2 (border, border);
			}
			triggerRefresh = false;
		}
	}
}
