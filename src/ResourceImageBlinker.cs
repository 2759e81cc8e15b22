/*
 * Blinker whose sprites, when none are assigned, are loaded from the Resources path folderPath on
 * Start and on later enables.
 */
using UnityEngine;

public class ResourceImageBlinker : ImageBlinker {

	public string folderPath;

	private bool isStarted = false;

	protected void Start() {
		isStarted = true;
		Initialize ();
	}

	protected void OnEnable() {
		// Resets the index and renews the blink timer before any sprites are loaded.
		base.OnEnable ();
		if (isStarted) {
			Initialize ();
		}
	}

	void Initialize() {
		if (images == null || images.Length == 0) {
			images = Resources.LoadAll<Sprite>(folderPath);
		}
	}

	protected void OnDisable() {
		base.OnDisable ();
	}



}
