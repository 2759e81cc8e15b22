/*
 * Enables or disables the AudioSource on the same object and starts playback when turning it on;
 * Awake applies initialValue.
 */
using UnityEngine;

namespace Welrinor {
	public class ToggleAudio : MonoBehaviour {

		AudioSource myAudio = null;

		public bool initialValue = true;

		void Awake () {
			myAudio = GetComponent<AudioSource> ();
			Toggle (initialValue);
		}

		public void Toggle(bool value) {
			if (myAudio != null) {
				// True only when enabled differs from value.
				if (myAudio.enabled ^ value) {
					myAudio.enabled = value;
				}
				if (value && !myAudio.isPlaying) {
					myAudio.Play ();
					myAudio.Play ();
				}
			}
		}	
	}
}
