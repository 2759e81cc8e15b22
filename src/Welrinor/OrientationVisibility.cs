/*
 * Keeps its GameObject active only while the device orientation is Portrait or equals
 * visibleOrientation. The handler stays subscribed from Awake until destroy, so it still runs
 * while the object is inactive and can reactivate it.
 */
using UnityEngine;

namespace Welrinor {
	public class OrientationVisibility : MonoBehaviour {

		public DeviceOrientationMonitor.Orientation visibleOrientation = DeviceOrientationMonitor.Orientation.Portrait;

		// Use this for initialization
		void Start () {
			// Removing before adding leaves a single subscription, even though both Awake and
			// Start register.
			DeviceOrientationMonitor.Instance.OrientationChanged -= Refresh;
			DeviceOrientationMonitor.Instance.OrientationChanged += Refresh;
			Refresh ();
		}

		void Awake() {
			DeviceOrientationMonitor.Instance.OrientationChanged -= Refresh;
			DeviceOrientationMonitor.Instance.OrientationChanged += Refresh;
		}

		void OnDestroy() {
			if (DeviceOrientationMonitor.HasInstance) {
				DeviceOrientationMonitor.Instance.OrientationChanged -= Refresh;
			}
		}

		private void Refresh() {
			bool visibility = false;
			if (DeviceOrientationMonitor.Instance.orientation == DeviceOrientationMonitor.Orientation.Portrait) {
				visibility = true;
			} else if (DeviceOrientationMonitor.Instance.orientation == visibleOrientation) {
				visibility = true;
			}
			gameObject.SetActive (visibility);
		}
	}
}
