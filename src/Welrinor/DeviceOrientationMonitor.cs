using System;
using UnityEngine;

namespace Welrinor {
	/// <summary>
	/// Follows the screen's shape each frame: wider than high is Landscape.
	/// </summary>
	public class DeviceOrientationMonitor : WelrinorSingletonSafe<DeviceOrientationMonitor> {

		public enum Orientation {
			Portrait,
			Landscape
		}

		public Orientation orientation = Orientation.Portrait;

		public event Action OrientationChanged;

		void Update() {
			Orientation current = Screen.width > Screen.height ? Orientation.Landscape : Orientation.Portrait;
			if (current != orientation) {
				orientation = current;
				if (OrientationChanged != null) {
					OrientationChanged ();
				}
			}
		}
	}
}
