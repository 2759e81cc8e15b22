/*
 * Singleton holding a DeviceId string; its Initialize method has an empty body.
 */
using UnityEngine;
using Welrinor.OAuth;
using ValbeNex;

namespace Welrinor {
	public class WelrinorPushManager : WelrinorSingleton<WelrinorPushManager> {
		public string DeviceId = string.Empty;

		public void Initialize() {
		}

	}
}
