/*
 * Destroys its whole GameObject as soon as the component wakes.
 */
using UnityEngine;

namespace Welrinor {
	public class NonAndroidOnly : MonoBehaviour {
		private void Awake() {
			if (gameObject != null) {
				Destroy (gameObject);
			}
		}
	}
}
