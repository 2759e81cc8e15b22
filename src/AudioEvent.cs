/*
 * Plays a clip loaded from Resources by path as a one-shot on the attached AudioSource.
 */
using UnityEngine;

public class AudioEvent : MonoBehaviour {

	public void SoundShot(string clip) {
		GetComponent<AudioSource> ().PlayOneShot (Resources.Load<AudioClip> (clip));
    }
}
