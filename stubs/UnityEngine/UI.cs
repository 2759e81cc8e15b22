// Stand-in for Unity's UI components: they hold their values and draw nothing.
using UnityEngine.Events;

namespace UnityEngine.UI {
	public class Image : MonoBehaviour { public Sprite sprite; }
	// The host clicks a button by invoking onClick.
	public class Button : MonoBehaviour { public UnityEvent onClick = new UnityEvent(); }
	[RequireComponent(typeof(RectTransform))]
	public class LayoutGroup : MonoBehaviour { }
	public class HorizontalOrVerticalLayoutGroup : LayoutGroup { public float spacing; }
	public class GridLayoutGroup : LayoutGroup { public Vector2 spacing; }
}
