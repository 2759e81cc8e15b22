/*
 * Destroys its whole GameObject on Awake in play mode, logging the object's name first.
 */
using UnityEngine;

namespace Welrinor {
	public class IosOnly : MonoBehaviour {
		private void Awake() {
			if (Application.isPlaying && gameObject != null) {
				WelrinorLog.Dbg ("Destroying: " + gameObject.name, null);
				GameObject.Destroy(gameObject);
			}
		}
	}
}
